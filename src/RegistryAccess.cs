/*
 * Keeps the application's per-user settings in Application.UserAppDataRegistry and rebuilds them
 * when asked. Single settings are properties: each getter reads a named value with a built-in
 * default, and each setter writes it straight back. Grouped settings move as DataTables or lists.
 * getBaseURLCollection and setBaseURLCollection share index-suffixed key names for ten site slots,
 * getAmazonConfig and setAmazonConfig share one set of amazon-prefixed keys, and getDomainList and
 * setDomainList share one '|'-joined string. Nothing is cached, so each read sees the latest
 * write, and the three grouped write methods drop registry errors in empty catch blocks.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace mirolio.net
{
	/// <summary>
	/// Holds no fields; every member reads and writes the same registry key, so all instances see
	/// the same settings.
	/// </summary>
	internal class RegistryAccess
	{
		internal RegistryAccess()
		{
		}

		#region "プロパティ"

		internal String GoogleSitemapPath
		{
			// When no value is stored, the path of the user's desktop folder is returned.
			get{return Application.UserAppDataRegistry.GetValue("GoogleSitemapPath",(Environment.GetFolderPath(Environment.SpecialFolder.Desktop))).ToString();}
			set{Application.UserAppDataRegistry.SetValue("GoogleSitemapPath",value);}
		}
            
		internal String AmazonAssociateID
		{
			get{return Application.UserAppDataRegistry.GetValue("AmazonAssociateID",String.Empty).ToString();}
			set{Application.UserAppDataRegistry.SetValue("AmazonAssociateID",value);}
		}

		internal bool AutoCollection
		{
			// The registry stores a bool as text such as "True", so the getter goes through
			// ToString and bool.Parse; the unset default false becomes "False" and parses the same
			// way.
			get{return bool.Parse(Application.UserAppDataRegistry.GetValue("AutoCollection",false).ToString());}
			set{Application.UserAppDataRegistry.SetValue("AutoCollection",value);}
		}

		internal int  DomainMaxItemCount
		{
			// An int is stored as a DWORD and comes back boxed; ToString then int.Parse yields 100
			// when unset, or the stored number otherwise.
			get{return  int.Parse(Application.UserAppDataRegistry.GetValue("DomainMaxItemCount",100).ToString());}
			set{Application.UserAppDataRegistry.SetValue("DomainMaxItemCount",value);}
		}

		#endregion

		#region "自身で使用するメソッド"
		
		/// <summary>
		/// Builds a fixed ten-row table, one row for each slot 0 to 9, reading each column from the
		/// key of the same name with the slot number appended; for example, slot 3's address comes
		/// from "URL3". Slots never saved get defaults: the title "3 未登録", an empty URL, "weekly",
		/// "0.5" and false flags. Slots that setBaseURLCollection writes with an index outside 0 to
		/// 9 are never read here.
		/// </summary>
		internal System.Data.DataTable getBaseURLCollection()
		{
			DataTable dt = new DataTable();
			
			dt.Columns.Add("Title",typeof(string));
			dt.Columns.Add("URL",typeof(string));
			dt.Columns.Add("Update",typeof(bool));
			dt.Columns.Add("Frequency",typeof(bool));
			dt.Columns.Add("FrequencyValue",typeof(string));
			dt.Columns.Add("Priority",typeof(bool));
			dt.Columns.Add("PriorityValue",typeof(string));
			dt.Columns.Add("FileDate",typeof(bool));		
			dt.Columns.Add("Append",typeof(bool));				
			dt.Columns.Add("GZ",typeof(bool));						
	
			for(int cnt = 0; cnt < 10; cnt++)
			{
				string index = cnt.ToString();
				// An empty value array adds a row whose columns are all unset, so the assignments
				// below fill every column.
				DataRow dr = dt.Rows.Add(new object[]{});
				dr["Title"] = Application.UserAppDataRegistry.GetValue("Title" + index,index + " 未登録");
				dr["URL"] = Application.UserAppDataRegistry.GetValue("URL" + index,String.Empty);
				dr["Update"] = Application.UserAppDataRegistry.GetValue("Update" + index,false);
				dr["Frequency"] = Application.UserAppDataRegistry.GetValue("Frequency" + index,false);
				dr["FrequencyValue"] = Application.UserAppDataRegistry.GetValue("FrequencyValue" + index,"weekly");
				dr["Priority"] = Application.UserAppDataRegistry.GetValue("Priority" + index,false);
				dr["PriorityValue"] = Application.UserAppDataRegistry.GetValue("PriorityValue" + index,"0.5");
				dr["FileDate"] = Application.UserAppDataRegistry.GetValue("FileDate" + index,false);
				dr["Append"] = Application.UserAppDataRegistry.GetValue("Append" + index,false);
				dr["GZ"] = Application.UserAppDataRegistry.GetValue("GZ" + index,false);
			}

			return dt;

		}

		/// <summary>
		///  Amazon Associates Webサービスのカスタマイズ設定
		/// </summary>
		internal System.Data.DataTable getAmazonConfig()
		{
			// Returns a single-row table whose column names match the registry keys one for one,
			// which lets setAmazonConfig write such a row straight back.
			DataTable dt = new DataTable();
			
			dt.Columns.Add("amazonImage",typeof(string));
			dt.Columns.Add("amazonFrameColor",typeof(string));
			dt.Columns.Add("amazonFrameBackColor",typeof(string));
			dt.Columns.Add("amazonFrameWidth",typeof(int));
			dt.Columns.Add("amazonProductFontSize",typeof(int));
			dt.Columns.Add("amazonProductFontColor",typeof(string));			
			dt.Columns.Add("amazonFontSize",typeof(int));								
			dt.Columns.Add("amazonMaxCharacter",typeof(int));										
			dt.Columns.Add("amazonReleaseDate",typeof(bool));
			dt.Columns.Add("amazonAvailability",typeof(bool));
			dt.Columns.Add("amazonReview",typeof(bool));
			dt.Columns.Add("amazonCustomerReview",typeof(bool));
			dt.Columns.Add("amazonAverageRating",typeof(bool));
			dt.Columns.Add("amazonBrowse",typeof(bool));
			dt.Columns.Add("amazonListmania",typeof(bool));
			dt.Columns.Add("amazonSimilar",typeof(bool));
			dt.Columns.Add("amazonView",typeof(bool));
			dt.Columns.Add("amazonRelease",typeof(bool));
			dt.Columns.Add("amazonTrack",typeof(bool));
			dt.Columns.Add("amazonCreator",typeof(bool));
	
			DataRow dr = dt.Rows.Add(new object[]{});
			// The casts to string and int throw if a stored value is of another kind; the empty
			// catch then leaves that column and every later one DBNull, and the row is still
			// returned.
			try
			{

				dr["amazonImage"] = (string)Application.UserAppDataRegistry.GetValue("amazonImage","amazonMedium");
				dr["amazonFrameColor"] = (string)Application.UserAppDataRegistry.GetValue("amazonFrameColor","#FFFFFF");
				dr["amazonFrameBackColor"] = (string)Application.UserAppDataRegistry.GetValue("amazonFrameBackColor","#FFFFFF");
				dr["amazonFrameWidth"] = (int)Application.UserAppDataRegistry.GetValue("amazonFrameWidth",400);
				dr["amazonProductFontSize"] = (int)Application.UserAppDataRegistry.GetValue("amazonProductFontSize",16);	
				dr["amazonProductFontColor"] = (string)Application.UserAppDataRegistry.GetValue("amazonProductFontColor","#000000");	
				dr["amazonFontSize"] = (int)Application.UserAppDataRegistry.GetValue("amazonFontSize",12);								
				dr["amazonMaxCharacter"] = (int)Application.UserAppDataRegistry.GetValue("amazonMaxCharacter",100);										
				// Flags are read with ToString, giving text such as "True", which the bool column
				// converts; every flag defaults to true except amazonRelease.
				dr["amazonReleaseDate"] = Application.UserAppDataRegistry.GetValue("amazonReleaseDate",true).ToString();
				dr["amazonAvailability"] = Application.UserAppDataRegistry.GetValue("amazonAvailability",true).ToString();
				dr["amazonReview"] = Application.UserAppDataRegistry.GetValue("amazonReview",true).ToString();
				dr["amazonCustomerReview"] = Application.UserAppDataRegistry.GetValue("amazonCustomerReview",true).ToString();
				dr["amazonAverageRating"] = Application.UserAppDataRegistry.GetValue("amazonAverageRating",true).ToString();
				dr["amazonBrowse"] = Application.UserAppDataRegistry.GetValue("amazonBrowse",true).ToString();
				dr["amazonListmania"] = Application.UserAppDataRegistry.GetValue("amazonListmania",true).ToString();
				dr["amazonSimilar"] = Application.UserAppDataRegistry.GetValue("amazonSimilar",true).ToString();
				dr["amazonView"] = Application.UserAppDataRegistry.GetValue("amazonView",true).ToString();
				dr["amazonRelease"] = Application.UserAppDataRegistry.GetValue("amazonRelease",false).ToString();
				dr["amazonTrack"] = Application.UserAppDataRegistry.GetValue("amazonTrack",true).ToString();
				dr["amazonCreator"] = Application.UserAppDataRegistry.GetValue("amazonCreator",true).ToString();				

			}
			catch
			{
			}

			return dt;

		}


		/// <summary>
		/// Splits the stored string on '|' into an ArrayList; for example, "a.com|b.com" gives two
		/// entries, and an unset value gives an empty list.
		/// </summary>
		internal System.Collections.ArrayList getDomainList()
		{
			ArrayList ret = new ArrayList();

			if(Application.UserAppDataRegistry.GetValue("domainList") != null)
			{
				// GetValue is called a second time here, and the cast expects the string value
				// that setDomainList writes.
				string value = (string)Application.UserAppDataRegistry.GetValue("domainList");
				// A stored empty string gives an empty list.
				string[] domains = value.Split(new char[]{'|'},StringSplitOptions.RemoveEmptyEntries);
								
				for(int i=0;i<domains.Length;i++){
					ret.Add(domains[i]);
				}
			}

			return ret;
		}

		/// <summary>
		/// Joins the entries with '|' so getDomainList can split them again; for example,
		/// ["a.com","b.com"] builds "a.com|b.com|". Because empty pieces are dropped on reading,
		/// empty entries do not survive a round trip.
		/// </summary>
		internal void setDomainList(ArrayList list)
		{
			StringBuilder sb = new StringBuilder();

			foreach(string d in list)
			{
				sb.Append(d + "|");
			}

			try
			{
				// The trailing '|' is trimmed; an empty list is stored as an empty string.
				Application.UserAppDataRegistry.SetValue("domainList",sb.ToString().TrimEnd('|'));
			}
			catch
			{}
		}

		/// <summary>
		/// Writes each column of the row back under the key of the same name. Int columns land as
		/// DWORD values that the int casts in getAmazonConfig accept, and string and bool columns
		/// land as text. If one write throws, the empty catch skips the rest, so earlier keys hold
		/// the new values and later ones keep the old.
		/// </summary>
		internal void setAmazonConfig(DataRow row)
		{
			try
			{
				Application.UserAppDataRegistry.SetValue("amazonImage",row["amazonImage"]);
				Application.UserAppDataRegistry.SetValue("amazonFrameColor",row["amazonFrameColor"]);			
				Application.UserAppDataRegistry.SetValue("amazonFrameBackColor",row["amazonFrameBackColor"]);			
				Application.UserAppDataRegistry.SetValue("amazonFrameWidth",row["amazonFrameWidth"]);
				Application.UserAppDataRegistry.SetValue("amazonProductFontSize",row["amazonProductFontSize"]);	
				Application.UserAppDataRegistry.SetValue("amazonProductFontColor",row["amazonProductFontColor"]);	
				Application.UserAppDataRegistry.SetValue("amazonFontSize",row["amazonFontSize"]);
				Application.UserAppDataRegistry.SetValue("amazonMaxCharacter",row["amazonMaxCharacter"]);
				Application.UserAppDataRegistry.SetValue("amazonReleaseDate",row["amazonReleaseDate"]);
				Application.UserAppDataRegistry.SetValue("amazonAvailability",row["amazonAvailability"]);
				Application.UserAppDataRegistry.SetValue("amazonReview",row["amazonReview"]);
				Application.UserAppDataRegistry.SetValue("amazonCustomerReview",row["amazonCustomerReview"]);
				Application.UserAppDataRegistry.SetValue("amazonAverageRating",row["amazonAverageRating"]);
				Application.UserAppDataRegistry.SetValue("amazonBrowse",row["amazonBrowse"]);
				Application.UserAppDataRegistry.SetValue("amazonListmania",row["amazonListmania"]);
				Application.UserAppDataRegistry.SetValue("amazonSimilar",row["amazonSimilar"]);
				Application.UserAppDataRegistry.SetValue("amazonView",row["amazonView"]);
				Application.UserAppDataRegistry.SetValue("amazonRelease",row["amazonRelease"]);
				Application.UserAppDataRegistry.SetValue("amazonTrack",row["amazonTrack"]);
				Application.UserAppDataRegistry.SetValue("amazonCreator",row["amazonCreator"]);
			}
			catch
			{ }
		}

		/// <summary>
		/// Saves one slot under the key names with the index appended, matching what
		/// getBaseURLCollection reads for indexes 0 to 9. Bool arguments are stored as the text
		/// "True" or "False".
		/// </summary>
		internal void setBaseURLCollection(			
			int index,
			string urlName,
			string urlAddress,
			bool update,
			bool frequency,
			string frequencyValue,
			bool priority,
			string priorityValue,
			bool fileDate,
			bool append,
			bool gz)
		{			
			// A write that throws stops the remaining writes without reporting, leaving the slot
			// partly updated.
			try
			{
				Application.UserAppDataRegistry.SetValue("Title" + index.ToString(),urlName);
				Application.UserAppDataRegistry.SetValue("URL" + index.ToString(),urlAddress);
				Application.UserAppDataRegistry.SetValue("Update" + index.ToString(),update);
				Application.UserAppDataRegistry.SetValue("Frequency" + index.ToString(),frequency);
				Application.UserAppDataRegistry.SetValue("FrequencyValue" + index.ToString(),frequencyValue);
				Application.UserAppDataRegistry.SetValue("Priority" + index.ToString(),priority);
				Application.UserAppDataRegistry.SetValue("PriorityValue" + index.ToString(),priorityValue);
				Application.UserAppDataRegistry.SetValue("FileDate" + index.ToString(),fileDate);
				Application.UserAppDataRegistry.SetValue("Append" + index.ToString(),append);
				Application.UserAppDataRegistry.SetValue("GZ" + index.ToString(),gz);	
			}
			catch
			{}
		}

		#endregion

	}
}
