/*
 * Turns an Amazon ItemLookupResponse XML string into one HTML block for an associate ad. A caller
 * supplies the XML and a Hashtable of display settings, then calls CreateAssociateTag. That method
 * parses the XML once into the shared _doc and _nsm, calls the section methods in a fixed order
 * and wraps their concatenated HTML in an outer frame div. The section methods read _doc through
 * XPath with the "ns" prefix and reuse the _node and _nodes fields as scratch space, so they only
 * work after that parse, and each one re-selects its node before reading it. Most sections swallow
 * missing-element exceptions, so a partial response still renders.
 */
using System;
using System.Text;
using System.Net;
using System.Xml;
using System.Collections;

namespace mirolio.net
{
    /// <summary>
    /// Amazon Associate 挿入クラス
    /// </summary>
    internal class AmazonAssociate
    {
        /// <summary>
        /// 名前空間
        /// </summary>
        private string _ns = "http://webservices.amazon.com/AWSECommerceService/2005-10-05";
        /// <summary>
        /// 名前空間マネージャ
        /// </summary>
        XmlNamespaceManager _nsm;
        /// <summary>
        /// XMLDocument
        /// </summary>
        XmlDocument _doc;
        /// <summary>
        /// XMLNode
        /// </summary>
        XmlNode _node;
        /// <summary>
        /// XMLNodeList
        /// </summary>
        XmlNodeList _nodes;
        /// <summary>
        /// 余白
        /// </summary>
        private string _padding = "padding: 5px 5px 5px 5px;";
        /// <summary>
        /// 詳細部分の余白
        /// </summary>
        private string _detailPadding = "padding: 1px 2px 1px 2px;";
        /// <summary>
        /// Amazon.co.jp アソシエイトID
        /// </summary>
        private string _amazonID;
        /// <summary>
        /// アソシエイトID
        /// </summary>
        internal string AmazonAssociateID
        {
            // Associate id placed as the last path segment of the similar-product, browse-node and
            // Listmania links; if it is never set it is null, and those links end in a bare slash.
            get { return _amazonID; }
            set { _amazonID = value; }
        }
        /// <summary>
        /// ハッシュテーブル
        /// </summary>
        private Hashtable _hashTable;
        /// <summary>
        /// ハッシュテーブル
        /// </summary>
        internal Hashtable Table
        {
            // Display settings read by key: amazonRelease, amazonImage, the frame and font keys,
            // amazonMaxCharacter and each amazon* switch tested in CreateAssociateTag. A missing
            // key read through ToString or the int cast throws.
            get { return _hashTable; }
            set { _hashTable = value; }
        }
        /// <summary>
        /// XML
        /// </summary>
        private string _xml;
        /// <summary>
        /// XML
        /// </summary>
        internal string XML
        {
            get
            {
                return _xml;
            }
            set
            {
                // CreateAssociateTag parses this text again on every call, so changing it between
                // calls changes the next output.
                _xml = value;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal AmazonAssociate()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal AmazonAssociate( string associateID )
        {
            // Sets only the associate id; the settings table and the XML still have to be assigned
            // before CreateAssociateTag can run.
            _amazonID = associateID;
        }
        /// <summary>
        /// 外枠
        /// </summary>
        /// <param name="detailTag"></param>
        /// <returns></returns>
        internal string AmazonAssociateFrameDiv( string detailTag )
        {
            // Wraps the finished sections in the outer div, whose border colour, width, background
            // and base font size come from the settings table; detailTag is inserted as is, so it
            // must already be markup.
            StringBuilder StrBuild = new StringBuilder();
            // Div タグ開始
            StrBuild.Append( "<div style='" + _padding + " border: solid 1px " + _hashTable[ "amazonFrameColor" ] );
            StrBuild.Append( "; width: " );
            // amazonFrameWidth must be a boxed int or the cast throws; a value of 500 becomes
            // "100%; " and any other value, say 300, becomes "300px; ".
            StrBuild.Append( ( int )_hashTable[ "amazonFrameWidth" ] == 500 ? "100%; " : _hashTable[ "amazonFrameWidth" ] + "px; " );
            StrBuild.Append( "background-color: " + _hashTable[ "amazonFrameBackColor" ] + ";" );
            StrBuild.Append( " font-size: " );
            StrBuild.Append( _hashTable[ "amazonFontSize" ] );
            StrBuild.Append( "px;'>" );

            // ここに要素を挿入
            StrBuild.Append( detailTag );

            // Div タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 商品画像
        /// </summary>
        internal string AmazonAssociateImage()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item", _nsm );
            // Emits a linked product image only when the Item has a non-empty ImageSets element. A
            // missing Item or ImageSets makes the indexer return null and the property access
            // throw, and the outer catch then returns the text built so far.
            StringBuilder StrBuild = new StringBuilder();
            try
            {
                if ( _node[ "ImageSets" ].HasChildNodes )
                {
                    // With amazonRelease true the image sits centred in its own padded div; with
                    // false the img is instead floated left with spacing so the text that follows
                    // wraps beside it, which is why BrClearAll runs later.
                    if ( bool.Parse( _hashTable[ "amazonRelease" ].ToString() ) )
                    {
                        // Div タグ開始
                        StrBuild.Append( "<div style='" + _padding );
                        StrBuild.Append( " text-align: center;" );
                        StrBuild.Append( "'>" );
                    }

                    // 画像タグ挿入
                    StrBuild.Append( "<a href='" + ( _node[ "DetailPageURL" ] != null ? EncodeUrl( _node[ "DetailPageURL" ].InnerText ) : string.Empty ) + "'>" );
                    StrBuild.Append( "<img border='0' style='border: solid 0px #000000;'" );
                    if ( !bool.Parse( _hashTable[ "amazonRelease" ].ToString() ) )
                    {
                        StrBuild.Append( " align='left' hspace='5' vspace='5'" );
                    }
                    StrBuild.Append( " src='" );

                    // ＳＥＬＥＣＴ
                    switch ( _hashTable[ "amazonImage" ].ToString() )
                    {
                        case "amazonLarge":
                            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:LargeImage", _nsm );
                            break;
                        case "amazonMedium":
                            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:MediumImage", _nsm );
                            break;
                        case "amazonSmall":
                            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:SmallImage", _nsm );
                            break;
                        default:
                            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:MediumImage", _nsm );
                            break;
                    }
                    try
                    {
                        // A missing image element leaves src empty; an image element without a URL
                        // child throws, and the empty catch also leaves src empty.
                        StrBuild.Append( _node != null ? EncodeUrl( _node[ "URL" ].InnerText ) : string.Empty );
                    }
                    catch
                    {
                    }
                    // The Title goes into the alt attribute after HTML encoding; if it is missing,
                    // the catch still closes the img tag.
                    _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes", _nsm );
                    try
                    {
                        StrBuild.Append( "' alt='" + ( _node != null ? Encode( _node[ "Title" ].InnerText ) : string.Empty ) + "'>" );
                    }
                    catch
                    {
                        StrBuild.Append( "'>" );
                    }
                    StrBuild.Append( "</a>" );
                    // Closes the centring div only in the same amazonRelease case that opened it.
                    if ( bool.Parse( _hashTable[ "amazonRelease" ].ToString() ) )
                    {
                        StrBuild.Append( "</div>" );
                    }
                }
            }
            catch
            {
                return StrBuild.ToString();
            }

            return StrBuild.ToString();
        }
        /// <summary>
        /// 商品名
        /// </summary>
        internal string AmazonAssociateProductTitle()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes", _nsm );
            // The title block takes the product font size and colour from the settings; with
            // amazonRelease true it is also centred, otherwise only the padding follows the
            // colour.
            StringBuilder StrBuild = new StringBuilder();
            // Div タグ開始
            StrBuild.Append( "<div style='font-weight: bold; font-size: " );
            StrBuild.Append( _hashTable[ "amazonProductFontSize" ] );
            StrBuild.Append( "px; color: " );
            StrBuild.Append( _hashTable[ "amazonProductFontColor" ] );
            if ( bool.Parse( _hashTable[ "amazonRelease" ].ToString() ) )
            {
                StrBuild.Append( "; text-align: center; " );
            }
            else
            {
                StrBuild.Append( "; " );
            }
            StrBuild.Append( _padding + "'>" );
            // A missing ItemAttributes leaves the div empty; a missing Title throws on InnerText
            // and the catch leaves the div empty too.
            try
            {
                // 商品名
                StrBuild.Append( _node != null ? Encode( _node[ "Title" ].InnerText ) : string.Empty );
            }
            catch
            {
            }

            // Div タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 出版社
        /// </summary>
        internal string AmazonAssociatePublisher()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes", _nsm );
            // The label is written before the lookup, so a missing Publisher element still shows
            // the label with no value.
            StringBuilder StrBuild = new StringBuilder();
            // 余白タグ挿入
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            // 販売者
            StrBuild.Append( "販売： " );
            try
            {
                StrBuild.Append( _node != null ? Encode( _node[ "Publisher" ].InnerText ) : string.Empty );
            }
            catch
            {
            }

            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 発売日
        /// </summary>
        internal string AmazonAssociatePublicationDate()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes", _nsm );
            // Same pattern as the publisher line: the label is always written, and a missing
            // PublicationDate leaves it blank.
            StringBuilder StrBuild = new StringBuilder();
            // 余白タグ挿入
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            // 発売日
            StrBuild.Append( "発売： " );
            try
            {
                StrBuild.Append( _node != null ? Encode( _node[ "PublicationDate" ].InnerText ) : string.Empty );
            }
            catch
            {
            }

            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// クリエイター
        /// </summary>
        internal string AmazonAssociateCreator()
        {
            // Lists each Creator as Role：name under a bold heading. The try wraps the whole loop,
            // so the first Creator without a Role attribute ends the list there, while the closing
            // ul is still written.
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes/ns:Creator", _nsm );
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "Creator" ) );
            StrBuild.Append( "<ul>" );
            try
            {
                foreach ( XmlNode node in _nodes )
                {
                    StrBuild.Append( "<li>" + Encode( node.Attributes[ "Role" ].Value ) + "：" + Encode( node.InnerText ) + "</li>" );
                }
            }
            catch
            {
            }
            StrBuild.Append( "</ul>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// トラックリスト
        /// </summary>
        internal string AmazonAssociateTrack()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:Tracks/ns:Disc", _nsm );
            // Walks each Disc and then each child of it, printing disc number, track number and
            // title; disc 1 with a track numbered 3 titled Intro gives 1-3．Intro. As with
            // creators, one node lacking a Number attribute ends the whole listing.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "Tracks" ) );
            StrBuild.Append( "<ul>" );
            try
            {
                foreach ( XmlNode node in _nodes )
                {
                    foreach ( XmlNode number in node )
                    {
                        StrBuild.Append( "<li>" + Encode( node.Attributes[ "Number" ].Value ) + "-" + Encode( number.Attributes[ "Number" ].Value ) + "．" + Encode( number.InnerText ) + "</li>" );
                    }
                }
            }
            catch
            {
            }
            StrBuild.Append( "</ul>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 評価
        /// </summary>
        internal string AmazonAssociateAverageRating()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:CustomerReviews", _nsm );
            // The label is always written; when CustomerReviews or AverageRating is missing, the
            // indexer or InnerText throws and no stars follow.
            StringBuilder StrBuild = new StringBuilder();

            // 余白タグ挿入
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            StrBuild.Append( "評価：" );
            try
            {
                StrBuild.Append( RatingStarImage( _node[ "AverageRating" ].InnerText ) );
            }
            catch
            {
            }

            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 出荷状況
        /// </summary>
        internal string AmazonAssociateOfferSummary()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:OfferSummary", _nsm );
            // Shows the new and used offer counts, then the lowest new price. With no OfferSummary
            // element both counts print as 0; with the element present but a count child missing,
            // the label is already appended when InnerText throws, so it appears with no number.
            StringBuilder StrBuild = new StringBuilder();

            // 余白タグ挿入
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            StrBuild.Append( "出品： " );
            try
            {
                StrBuild.Append( "New： " );
                StrBuild.Append( _node != null ? Encode( _node[ "TotalNew" ].InnerText ) : "0" );
            }
            catch { }
            try
            {
                StrBuild.Append( " Used： " );
                StrBuild.Append( _node != null ? Encode( _node[ "TotalUsed" ].InnerText ) : "0" );
            }
            catch { }
            // 余白タグ終了
            StrBuild.Append( "</div>" );

            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:OfferSummary/ns:LowestNewPrice", _nsm );
            // _node is reused for LowestNewPrice; if that element is absent, the price label stays
            // blank.
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            StrBuild.Append( "安値：" );
            try
            {
                StrBuild.Append( _node != null ? Encode( _node[ "FormattedPrice" ].InnerText ) : string.Empty );
            }
            catch
            {
            }

            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 出荷状況
        /// </summary>
        internal string AmazonAssociateAvailability()
        {
            // Emits details only for Offer elements whose merchant id equals the fixed id compared
            // below, labelling them as shipped by Amazon.co.jp. Every matching offer adds its own
            // block, and an offer lacking Merchant or MerchantId throws inside the per-offer try
            // and is skipped.
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:Offers/ns:Offer", _nsm );
            StringBuilder StrBuild = new StringBuilder();
            try
            {
                foreach ( XmlNode offerNode in _nodes )
                {
                    try
                    {
                        if ( offerNode[ "Merchant" ][ "MerchantId" ].InnerText == "AN1VRQENFRJN5" )
                        {
                            try
                            {
                                // 余白タグ挿入
                                StrBuild.Append( "<div style='" + _detailPadding + "'>" );
                                // 販売者
                                StrBuild.Append( "発送： Amazon.co.jp" + "<br />" );
                                // 余白タグ終了
                                StrBuild.Append( "</div>" );
                            }
                            catch
                            {
                            }
                            // Price and availability sit in separate tries, so a missing Price
                            // still lets the availability text print; the price is shown in red.
                            try
                            {
                                // 余白タグ挿入
                                StrBuild.Append( "<div style='" + _detailPadding + "'>" );
                                // 価格
                                StrBuild.Append( "価格：" );
                                StrBuild.Append( "<span style='color: red'>" + Encode( offerNode[ "OfferListing" ][ "Price" ][ "FormattedPrice" ].InnerText ) + "</span>" );
                                // 余白タグ終了
                                StrBuild.Append( "</div>" );
                            }
                            catch
                            {
                            }
                            try
                            {
                                // 余白タグ挿入
                                StrBuild.Append( "<div style='" + _detailPadding + "'>" );
                                // 在庫情報
                                StrBuild.Append( Encode( offerNode[ "OfferListing" ][ "Availability" ].InnerText ) );
                                // 余白タグ終了
                                StrBuild.Append( "</div>" );
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                return StrBuild.ToString();
            }

            return StrBuild.ToString();
        }
        /// <summary>
        /// 例外
        /// </summary>
        internal string AmazonAssociateException()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item", _nsm );
            // The notice is stamped with DateTime.Now, formatted by the current culture in local
            // time. Its link to the item page is empty when the Item or its DetailPageURL is
            // missing or EncodeUrl rejects the URL.
            StringBuilder StrBuild = new StringBuilder();

            // 余白タグ挿入
            StrBuild.Append( "<div style='font-size: 10px; " + _detailPadding + "'>" );
            StrBuild.Append( "* " + DateTime.Now.ToString() + " 現在 *" + "<br />" );
            StrBuild.Append( "価格、発送状況等は変更される場合があります。詳細は「 " );
            StrBuild.Append( "<a href='" );
            StrBuild.Append( _node != null && _node[ "DetailPageURL" ] != null ? EncodeUrl( _node[ "DetailPageURL" ].InnerText ) : string.Empty );
            StrBuild.Append( "'>Amazon.co.jp</a> 」でご確認下さい。" );
            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 定価
        /// </summary>
        internal string AmazonAssociateListPrice()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ItemAttributes/ns:ListPrice", _nsm );
            // Renders ItemAttributes/ListPrice/FormattedPrice in red; the span stays empty when
            // the element is missing.
            StringBuilder StrBuild = new StringBuilder();

            // 余白タグ挿入
            StrBuild.Append( "<div style='" + _detailPadding + "'>" );
            StrBuild.Append( "価格：" );
            try
            {
                StrBuild.Append( "<span style='color: red'>" + ( _node != null ? Encode( _node[ "FormattedPrice" ].InnerText ) : string.Empty ) + "</span>" );
            }
            catch
            {
            }

            // 余白タグ終了
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 類似商品
        /// </summary>
        internal string AmazonAssociateSimilarProducts()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:SimilarProducts/ns:SimilarProduct", _nsm );
            // Each SimilarProduct becomes a link built from its ASIN and the associate id,
            // labelled with its Title. The ASIN is percent-escaped and then HTML-encoded, so A B
            // becomes A%20B. An item missing ASIN or Title is skipped by its own catch, and the
            // heading is written even when no elements match.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "関連商品" ) );
            if ( _nodes != null )
            {
                StrBuild.Append( "<ul>" );
                foreach ( XmlNode node in _nodes )
                {
                    try
                    {
                        StrBuild.Append( "<li><a href='http://www.amazon.co.jp/exec/obidos/ASIN/" + Encode( Uri.EscapeDataString( node[ "ASIN" ].InnerText ) ) + "/" + _amazonID + "'>" + Encode( node[ "Title" ].InnerText ) + "</a></li>" );
                    }
                    catch
                    {
                    }
                }
                StrBuild.Append( "</ul>" );
            }
            return StrBuild.ToString();
        }
        /// <summary>
        /// ブラウズノード
        /// </summary>
        internal string AmazonAssociateBrowseNodes()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:BrowseNodes/ns:BrowseNode", _nsm );
            // Same link pattern as the similar products, using BrowseNodeId for the path and Name
            // for the text.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "ブラウズ" ) );
            if ( _nodes != null )
            {
                StrBuild.Append( "<ul>" );
                foreach ( XmlNode node in _nodes )
                {
                    try
                    {
                        StrBuild.Append( "<li><a href='http://www.amazon.co.jp/exec/obidos/tg/browse/-/" + Encode( Uri.EscapeDataString( node[ "BrowseNodeId" ].InnerText ) ) + "/" + _amazonID + "'>" + Encode( node[ "Name" ].InnerText ) + "</a></li>" );
                    }
                    catch
                    {
                    }
                }
                StrBuild.Append( "</ul>" );
            }
            return StrBuild.ToString();
        }
        /// <summary>
        /// リストマニア
        /// </summary>
        internal string AmazonAssociateListmaniaLists()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:ListmaniaLists/ns:ListmaniaList", _nsm );
            // Same pattern again, with ListId for the path and ListName for the text.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "リストマニア" ) );
            if ( _nodes != null )
            {
                StrBuild.Append( "<ul>" );
                foreach ( XmlNode node in _nodes )
                {
                    try
                    {
                        StrBuild.Append( "<li><a href='http://www.amazon.co.jp/exec/obidos/tg/listmania/list-browse/-/" + Encode( Uri.EscapeDataString( node[ "ListId" ].InnerText ) ) + "/" + _amazonID + "'>" + Encode( node[ "ListName" ].InnerText ) + "</a></li>" );
                    }
                    catch
                    {
                    }
                }
                StrBuild.Append( "</ul>" );
            }
            return StrBuild.ToString();
        }
        /// <summary>
        /// エディトリアルレビュー
        /// </summary>
        internal string AmazonAssociateEditorialReview()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:EditorialReviews/ns:EditorialReview", _nsm );
            StringBuilder StrBuild = new StringBuilder();
            // amazonMaxCharacter is parsed outside any try, so a missing or non-numeric setting
            // throws out of this method and out of CreateAssociateTag. Each review gets its own
            // div; a review without Content leaves that div empty and without the rule.
            int maxChar = int.Parse( _hashTable[ "amazonMaxCharacter" ].ToString() );
            //// タイトル
            StrBuild.Append( DefaultDiv( "font-weight: bold;", "Amazon.co.jp 商品紹介" ) );
            //// レビュー
            foreach ( XmlNode node in _nodes )
            {
                // 余白タグ挿入
                StrBuild.Append( "<div style='" + _detailPadding + "'>" );
                try
                {
                    // 説明
                    StrBuild.Append( Encode( ReviewSubstring( node[ "Content" ].InnerText, maxChar ) ) );
                    StrBuild.Append( "<hr size='1' />" );
                }
                catch
                {
                }
                // 余白タグ終了
                StrBuild.Append( "</div>" );
            }
            return StrBuild.ToString();
        }
        /// <summary>
        /// カスタマーレビュー
        /// </summary>
        internal string AmazonAssociateCustomerReviews()
        {
            // 商品情報ノード
            _nodes = _doc.SelectNodes( "/ns:ItemLookupResponse/ns:Items/ns:Item/ns:CustomerReviews/ns:Review", _nsm );
            StringBuilder StrBuild = new StringBuilder();
            // Same limit parsing as the editorial reviews; each review shows its Summary, the star
            // image and rating, then the cut Content. The three reads share one try, so a missing
            // Rating drops the content but keeps the summary already written.
            int maxChar = int.Parse( _hashTable[ "amazonMaxCharacter" ].ToString() );
            // 余白タグ挿入
            foreach ( XmlNode node in _nodes )
            {
                StrBuild.Append( "<div style='" + _detailPadding + "'>" );
                try
                {
                    // サマリー
                    StrBuild.Append( Encode( node[ "Summary" ].InnerText ) );
                    // 評価
                    StrBuild.Append( RatingStarImage( node[ "Rating" ].InnerText ) + "<br />" );
                    // 説明
                    StrBuild.Append( Encode( ReviewSubstring( node[ "Content" ].InnerText, maxChar ) ) );
                    StrBuild.Append( "<hr size='1' />" );
                }
                catch
                {
                }
                // 余白タグ終了
                StrBuild.Append( "</div>" );
            }
            return StrBuild.ToString();
        }
        /// <summary>
        /// 詳細画面リンク
        /// </summary>
        internal string AmazonAssociateLink()
        {
            // 商品情報ノード
            _node = _doc.SelectSingleNode( "/ns:ItemLookupResponse/ns:Items/ns:Item", _nsm );
            // 商品詳細リンク
            string docText = "<a href='" + ( _node != null && _node[ "DetailPageURL" ] != null ? EncodeUrl( _node[ "DetailPageURL" ].InnerText ) : string.Empty ) + "'>［ Amazon.co.jp で詳細を見る ］</a>";
            // リンクDiv タグ
            return DefaultDiv( "text-align: center;", docText );
        }
        /// <summary>
        /// デフォルトのDiv差し込み
        /// </summary>
        /// <param name="appendStyle"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        internal string DefaultDiv( string appendStyle, string detail )
        {
            // appendStyle sits directly before _detailPadding with no separator, so callers end it
            // with a semicolon: "font-weight: bold;" yields style='font-weight: bold;padding: 1px
            // 2px 1px 2px;'. detail is inserted unencoded, so callers pass ready markup or text
            // they have already encoded.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( "<div style='" );
            StrBuild.Append( appendStyle );
            StrBuild.Append( _detailPadding );
            StrBuild.Append( "'>" );
            StrBuild.Append( detail );
            StrBuild.Append( "</div>" );
            return StrBuild.ToString();
        }
        /// <summary>
        /// Amazon.co.jp 評価画像
        /// </summary>
        internal string RatingStarImage( string rating )
        {
            // Builds a star image name from the first character of the rating plus a half-star
            // suffix, then prints the rating text: 4.5 gives stars-4-5.gif, while 4 and 4.0 give
            // stars-4-0.gif. An empty rating makes Substring throw, and the callers' catches
            // absorb that.
            StringBuilder StrBuild = new StringBuilder();
            StrBuild.Append( "<img src='http://images-jp.amazon.com/images/G/09/x-locale/" );
            StrBuild.Append( "common/customer-reviews/stars-" );
            StrBuild.Append( Encode( rating.Substring( 0, 1 ) ) );
            if ( rating.Length == 1 )
            {
                StrBuild.Append( "-0" );
            }
            else if ( rating.IndexOf( ".0" ) == -1 )
            {
                StrBuild.Append( "-5" );
            }
            else
            {
                StrBuild.Append( "-0" );
            }
            StrBuild.Append( ".gif'>" );
            StrBuild.Append( Encode( rating ) );
            return StrBuild.ToString();
        }
        /// <summary>
        /// 文字列の取得
        /// </summary>
        internal string ReviewSubstring( string review, int length )
        {
            // A limit of 500 returns the review whole. Otherwise a review shorter than the limit
            // comes back as is, and a longer one is cut to the limit with ... appended: limit 100
            // and 250 characters gives 100 characters plus .... A negative limit makes Substring
            // throw, which the review loops catch.
            if ( length == 500 ) return review;
            if ( review.Length < length ) return review;
            return review.Substring( 0, length ) + "...";
        }
        /// <summary>
        /// HTML エンコード
        /// </summary>
        private static string Encode( string text )
        {
            // Values read from the XML pass through this before going into element text or quoted
            // attributes, so characters such as < and & become entities.
            return WebUtility.HtmlEncode( text );
        }
        /// <summary>
        /// URL 属性値のエンコード
        /// </summary>
        private static string EncodeUrl( string url )
        {
            Uri uri;
            // Accepts only absolute http or https URLs and HTML-encodes them for the single-quoted
            // href or src. A relative path, another scheme or unparsable text returns an empty
            // string, which leaves the attribute empty.
            if ( Uri.TryCreate( url, UriKind.Absolute, out uri ) && ( uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps ) )
            {
                return WebUtility.HtmlEncode( url );
            }
            return string.Empty;
        }
        /// <summary>
        /// 著作権表示
        /// </summary>
        /// <returns></returns>
        internal string AmazonAssociateCopyRights()
        {
            // A fixed, small, right-aligned credit line, appended last inside the frame.
            return DefaultDiv( "font-size: 8px; text-align: right;", "Amazon Associate. <a href='http://associate-tools.example/'>@Programing! - ASP.NET(C#) -</a>" );
        }
        /// <summary>
        /// 改行タグ
        /// </summary>
        internal string BrClearAll()
        {
            // Clears floats, so when amazonRelease is false the left-floated image does not spill
            // into the item link and the lists that follow.
            return "<br clear='all' />";
        }
        /// <summary>
        /// Amazon.co.jp アソシエイト要素を作成
        /// </summary>
        /// <returns></returns>
        internal string CreateAssociateTag()
        {
            // Parses the stored XML afresh on each call into _doc, which every section method
            // reads; malformed XML throws XmlException out of this method.
            _doc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities that the
            // response refers to.
            _doc.XmlResolver = null;
            _doc.LoadXml( _xml );
            // The response elements are in the service namespace, so the ns prefix must be bound
            // to _ns here; without it the ns-prefixed XPath queries cannot be evaluated.
            _nsm = new XmlNamespaceManager( _doc.NameTable );
            _nsm.AddNamespace( "ns", _ns );

            StringBuilder StrBuild = new StringBuilder();
            // テキスト差込
            StrBuild.Append( AmazonAssociateProductTitle() );
            StrBuild.Append( AmazonAssociateImage() );
            StrBuild.Append( AmazonAssociatePublisher() );
            if ( bool.Parse( _hashTable[ "amazonReleaseDate" ].ToString() ) ) StrBuild.Append( AmazonAssociatePublicationDate() );
            if ( bool.Parse( _hashTable[ "amazonAverageRating" ].ToString() ) ) StrBuild.Append( AmazonAssociateAverageRating() );
            if ( bool.Parse( _hashTable[ "amazonAvailability" ].ToString() ) )
            {
                StrBuild.Append( AmazonAssociateOfferSummary() );
                StrBuild.Append( AmazonAssociateAvailability() );
            }
            StrBuild.Append( AmazonAssociateException() );
            StrBuild.Append( BrClearAll() );
            StrBuild.Append( AmazonAssociateLink() );
            if ( bool.Parse( _hashTable[ "amazonSimilar" ].ToString() ) ) StrBuild.Append( AmazonAssociateSimilarProducts() );
            if ( bool.Parse( _hashTable[ "amazonReview" ].ToString() ) ) StrBuild.Append( AmazonAssociateEditorialReview() );
            if ( bool.Parse( _hashTable[ "amazonCustomerReview" ].ToString() ) ) StrBuild.Append( AmazonAssociateCustomerReviews() );
            if ( bool.Parse( _hashTable[ "amazonCreator" ].ToString() ) ) StrBuild.Append( AmazonAssociateCreator() );
            if ( bool.Parse( _hashTable[ "amazonTrack" ].ToString() ) ) StrBuild.Append( AmazonAssociateTrack() );
            if ( bool.Parse( _hashTable[ "amazonBrowse" ].ToString() ) ) StrBuild.Append( AmazonAssociateBrowseNodes() );
            if ( bool.Parse( _hashTable[ "amazonListmania" ].ToString() ) ) StrBuild.Append( AmazonAssociateListmaniaLists() );
            StrBuild.Append( AmazonAssociateCopyRights() );

            // Everything is wrapped once in the outer frame, which reads the frame settings.
            return AmazonAssociateFrameDiv( StrBuild.ToString() );
        }
        /// <summary>
        /// Amazon.co.jp アソシエイト要素を作成 [内部XMLを参照する]
        /// </summary>
        internal string CreateAssociateTag( string xml )
        {
            // Stores the XML first because the parameterless overload reads it from the field.
            XML = xml;
            return CreateAssociateTag();
        }
        /// <summary>
        /// Amazon.co.jp アソシエイト要素を作成 [内部XMLを参照する]
        /// </summary>
        internal string CreateAssociateTag( string xml, Hashtable hashTable )
        {
            // Sets the table before parsing, since every section reads its switches and styles
            // from it.
            Table = hashTable;
            return CreateAssociateTag( xml );
        }
    }
}
