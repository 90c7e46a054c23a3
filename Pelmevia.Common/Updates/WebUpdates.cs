/*
 * Checks a product's installed version against a version XML that is downloaded from a web address
 * and reports whether a newer build exists, whether it is mandatory or paid, and its download link
 * and notes. CheckForUpdateByVersion saves the XML as ProdVer.xml in the shared static
 * WorkingDirectory, maps the numeric product ID to the product name used in the XML, and hands the
 * file to GetVersionFileFromPelmeviaFtpSite. That method parses the file, picks the first product
 * whose name and language match, and compares versions with IsVersion1Newer. The result is an int
 * cast from PelmeviaVersionCheckReturnValue: negative for errors, 0 to 4 for outcomes. The
 * downloaded file is deleted once the check is done.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Xml;

using Pelmevia.Utility;

// this is the version of pelmevia web updates

namespace Pelmevia.Updates
{
	/// <summary>
	/// Summary description for WebUpdates.
	/// </summary>
	public class WebUpdates
	{
		/// <summary>
		/// Fallback address for the version XML, passed as the default to the registry lookup in
		/// CheckForUpdateByVersion.
		/// </summary>
		private static string VERSION_CHECK_PAGE = "http://www.vendor.example/support/ProductVersion.xml";
		/// <summary>
		/// Only IsValidProduct reads this list; the names matched against the XML come from the
		/// switch in CheckForUpdateByVersion instead.
		/// </summary>
		private static string[] htProductNames = 
			{"MobileAsset","MobileInventory","Labeler","PelmeviaTime","JobTracking","QuickStore","BarcodeFactory"};

		/// <summary>
		/// Read once, when the class is first used; the downloaded ProdVer.xml is written here, so
		/// the directory must be writable, and a change is seen by every later check in the
		/// process.
		/// </summary>
		private static string m_sWorkingDirectory = System.Environment.CurrentDirectory;
		public static string WorkingDirectory
		{
			get { return m_sWorkingDirectory; }
			set { m_sWorkingDirectory = value; }
		}

		public WebUpdates()
		{
		}

		/// <summary>
		/// Case-insensitive linear search; a null sProduct throws on ToLower.
		/// </summary>
		public static bool IsValidProduct(string sProduct)
		{
			for(int i=0;i<WebUpdates.htProductNames.Length;i++)
			{
				if(WebUpdates.htProductNames[i].ToLower().Equals(sProduct.ToLower()))
				{
					return true;
				}
			}

			return false;
		}

		//Gets Pelmevia Product ID by Product Name
		public static int GetProductID(string sProduct)
		{
			// Case-insensitive; any unmatched name returns 0, which is no PelmeviaProducts member
			// because that enum starts at 1.
			switch(sProduct.ToLower())
			{
				case "mobileasset" :
					return (int)(PelmeviaProducts.MobileAsset);

				case "labeler" :
					return (int)(PelmeviaProducts.Labeler);

				case "jobtracking" :
					return (int)(PelmeviaProducts.JobTracking);

				case "mobileinventory" :
					return (int)(PelmeviaProducts.MobileInventory);

				case "quickstore" :
					return (int)(PelmeviaProducts.QuickStore);

				case "wasptime" :
					return (int)(PelmeviaProducts.PelmeviaTime);

				case "barcodefactory" :
					return (int)(PelmeviaProducts.BarcodeFactory);

				default :
					return 0;
			}
		}

		public static int CheckForUpdateByFile(int nPelmeviaProduct,int nSubOption,string sLangID,string sCheckFileList)
		{
			return (int)PelmeviaVersionCheckReturnValue.ERROR;
		}

		/// <summary>
		/// Passes a local notes string that is thrown away, so callers of this overload get only
		/// the return code and the download link.
		/// </summary>
		public static int CheckForUpdateByVersion(int nPelmeviaProduct,int nSubOption,string sLangID,string sOwnedProductVersion,ref string sDownloadLink)
		{
			string sNotes = "";
			return CheckForUpdateByVersion(nPelmeviaProduct,nSubOption,sLangID,sOwnedProductVersion,ref sDownloadLink,ref sNotes);
		}

		public static int CheckForUpdateByVersion(int nPelmeviaProduct,int nSubOption,string sLangID,string sOwnedProductVersion,
			ref string sDownloadLink,ref string sNotes)
		{
			int nReturnValue = (int)PelmeviaVersionCheckReturnValue.ERROR;

			// Rejects empty or whitespace-only versions before any download; a null version throws
			// here instead.
			if(sOwnedProductVersion.Trim().Length == 0)
			{
				return ((int)PelmeviaVersionCheckReturnValue.ERROR_INVALID_OWNED_PRODUCT_VERSION);
			}
			PelmeviaLogger.Log(WtLogLevel.Debug, "CheckForUpdateByVersion : Owned Product Version : " + sOwnedProductVersion);

			// Example: a WorkingDirectory of C:\App gives C:\App\ProdVer.xml; one ending in a
			// backslash gets no second one.
			string sVersionInfoSaveToFile = WebUpdates.WorkingDirectory;

			if(!sVersionInfoSaveToFile.EndsWith(@"\"))
			{
				sVersionInfoSaveToFile += @"\";
			}

			sVersionInfoSaveToFile += "ProdVer.xml";
			PelmeviaLogger.Log(WtLogLevel.Debug, "CheckForUpdateByVersion : Version Info Save To File : " + sVersionInfoSaveToFile);

			try
			{
				// Any download failure, whatever its cause, is reported as
				// ERROR_ACCESSING_PRODUCT_VERSION_XML_FILE, and no file is left to delete.
				WebClient webClient = new WebClient();
				// the address may be set in the program's options (current user), e.g. to a version file on 127.0.0.1
				webClient.DownloadFile(PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Version Check Address", WebUpdates.VERSION_CHECK_PAGE),sVersionInfoSaveToFile);
			}
			catch(Exception)
			{
				return (int)(PelmeviaVersionCheckReturnValue.ERROR_ACCESSING_PRODUCT_VERSION_XML_FILE);
			}
			

			// Each string passed below must equal a product name element in the XML, compared
			// case-insensitively; several differ from their enum member, e.g.
			// HCLLabelTemplateManager is looked up as "PelmeviaLabeler db Tracker".
			switch(nPelmeviaProduct)
			{
				case (int)PelmeviaProducts.MobileAsset :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("MobileAsset",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.MobileInventory :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("MobileInventory",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.PelmeviaTime :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("PelmeviaTime",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.Labeler :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("Labeler",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.JobTracking :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("JobTracking",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.QuickStore :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("QuickStore",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.BarcodeFactory :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("BarcodeFactory",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.CountIt :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("CountIt",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.LORRITORTimeLine :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("LORRITOR TimeLine",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.HCLLabelTemplateManager :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("PelmeviaLabeler db Tracker",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.HCLLabelTemplateManager_NDDF :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("PelmeviaLabeler db Tracker NDDF",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				case (int)PelmeviaProducts.HCLLabelTemplateManager_Templates :
					nReturnValue = WebUpdates.GetVersionFileFromPelmeviaFtpSite("PelmeviaLabeler db Tracker Templates",sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref  sNotes);
					break;

				// An unknown product ID still leaves the downloaded file in place for the deletion
				// step below.
				default :
					nReturnValue = (int)(PelmeviaVersionCheckReturnValue.ERROR_INVALID_PRODUCT_ID);
					break;
			}

			// Runs after the switch whatever result it produced; a failed delete is only logged
			// and does not change the return value.
			try
			{
				// Delete the history file
				FileInfo file = new FileInfo(sVersionInfoSaveToFile);
				if (file.Exists)
				{
					file.Delete();
				}
			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Debug, "Exception deleting downloaded XML file: " + e.Message);
			}

			return nReturnValue;
		}

		private static int GetVersionFileFromPelmeviaFtpSite(string sProductName,string sLangID,string sVersionInfoSaveToFile,string sOwnedProductVersion,ref string sDownloadLink)
		{
			string sNotes = "";
			return WebUpdates.GetVersionFileFromPelmeviaFtpSite(sProductName,sLangID,sVersionInfoSaveToFile,sOwnedProductVersion,ref sDownloadLink,ref sNotes);
		}

		/// <summary>
		/// Walks the XML with an XmlNodeReader in strict element order, collecting the matching
		/// product's latest version and every version_detail into objArrayList. It then decides the
		/// result from the entry whose version_no equals the owned version. Parse errors are
		/// written to the console rather than returned; what was read before the error is still
		/// used.
		/// </summary>
		private static int GetVersionFileFromPelmeviaFtpSite(string sProductName,string sLangID,string sVersionInfoSaveToFile,string sOwnedProductVersion,
			ref string sDownloadLink,ref string sNotes)
		{
			int nReturnValue = (int)PelmeviaVersionCheckReturnValue.ERROR;			

			LatestVersionInfo objLatestVersionInfo = new LatestVersionInfo();
			ArrayList objArrayList = new ArrayList();

			try
			{
				XmlDocument xdocVersionInfo = new XmlDocument();
				// With no resolver, Load does not fetch external resources that the document
				// refers to.
				xdocVersionInfo.XmlResolver = null;
				xdocVersionInfo.Load(sVersionInfoSaveToFile);
				
				XmlNodeReader xmlRdrVersionInfo = new XmlNodeReader(xdocVersionInfo);				
				// Expected layout: a root xml element holding product elements, each starting with
				// name, language_id, latest_version, build_no and release_date, in that order,
				// then version_detail elements.
				xmlRdrVersionInfo.ReadStartElement("xml");

				while(! xmlRdrVersionInfo.EOF)
				{
					xmlRdrVersionInfo.ReadStartElement("product");

					xmlRdrVersionInfo.ReadStartElement("name");
					string product_name = xmlRdrVersionInfo.ReadString().Trim();
					xmlRdrVersionInfo.ReadEndElement();

					xmlRdrVersionInfo.ReadStartElement("language_id");
					string language_id = xmlRdrVersionInfo.ReadString().Trim();
					xmlRdrVersionInfo.ReadEndElement();

					// Both name and language must match, ignoring case; for a product that does
					// not match, only these two elements are read before skipping ahead.
					if(product_name.ToLower().Equals(sProductName.ToLower()) && language_id.ToLower().Equals(sLangID.ToLower()))
					{						
						objLatestVersionInfo.LanguageID = language_id;

						xmlRdrVersionInfo.ReadStartElement("latest_version");
						objLatestVersionInfo.LatestVersion = xmlRdrVersionInfo.ReadString().Trim();
						xmlRdrVersionInfo.ReadEndElement();

						xmlRdrVersionInfo.ReadStartElement("build_no");
						objLatestVersionInfo.BuildNo = xmlRdrVersionInfo.ReadString().Trim();
						xmlRdrVersionInfo.ReadEndElement();

						xmlRdrVersionInfo.ReadStartElement("release_date");
						// Convert.ToDateTime parses with the current culture; if it throws, the
						// outer catch runs but LatestVersion is already set, so the comparison
						// still happens with an empty version list.
						objLatestVersionInfo.ReleaseDate = Convert.ToDateTime(xmlRdrVersionInfo.ReadString().Trim());
						xmlRdrVersionInfo.ReadEndElement();

						PelmeviaLogger.Log(WtLogLevel.Debug, "GetVersionFileFromPelmeviaFtpSite : Product Matched : " + product_name);
						PelmeviaLogger.Log(WtLogLevel.Debug, "GetVersionFileFromPelmeviaFtpSite : Latest Version : " + objLatestVersionInfo.LatestVersion);
						PelmeviaLogger.Log(WtLogLevel.Debug, "GetVersionFileFromPelmeviaFtpSite : Build No : " + objLatestVersionInfo.BuildNo);

						// These loops end by exception: once the reader reaches the closing
						// product tag, ReadStartElement("version_detail") throws, this catch
						// swallows it and the break below follows.
						try 
						{
							// Found the product
							while(! xmlRdrVersionInfo.EOF)
							{
								xmlRdrVersionInfo.ReadStartElement("version_detail");
								VersionInfo objVersionInfo = new VersionInfo();
								objVersionInfo.Notes = new Hashtable();

								xmlRdrVersionInfo.ReadStartElement("version_no");
								objVersionInfo.VersionNo = xmlRdrVersionInfo.ReadString().Trim();
								xmlRdrVersionInfo.ReadEndElement();

								// Convert.ToBoolean accepts only "true" or "false" (any case);
								// other text throws, which drops this version_detail and ends the
								// version loop.
								xmlRdrVersionInfo.ReadStartElement("mandatory");
								objVersionInfo.IsMandatoryUpdate = Convert.ToBoolean(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("release_date");
								objVersionInfo.ReleaseDate = Convert.ToDateTime(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("in_distribution");
								objVersionInfo.IsInDistribution = Convert.ToBoolean(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("web_download");
								objVersionInfo.IsWebDownloadable = Convert.ToBoolean(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("patch_release");
								objVersionInfo.IsPatchRelease = Convert.ToBoolean(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("paid_upgrade");
								objVersionInfo.IsPaidUgrade = Convert.ToBoolean(xmlRdrVersionInfo.ReadString().Trim());
								xmlRdrVersionInfo.ReadEndElement();

								xmlRdrVersionInfo.ReadStartElement("download_link");
								objVersionInfo.DownloadLink = xmlRdrVersionInfo.ReadString().Trim();
								xmlRdrVersionInfo.ReadEndElement();

								
								// The first note element is required; if it is missing, the throw
								// skips adding this version and ends the version loop.
								xmlRdrVersionInfo.ReadStartElement("note");
								string notesValue = xmlRdrVersionInfo.ReadString().Trim();
								if( notesValue.Length > 0)
								{
									// Keys are the running count 0, 1, 2…, which lets the notes be
									// read back in order by integer key further down.
									objVersionInfo.Notes.Add(objVersionInfo.Notes.Count,notesValue);
								}
								xmlRdrVersionInfo.ReadEndElement();
								
								try
								{
									// There may be more than one note for this version
									while(! xmlRdrVersionInfo.EOF)
									{										
										xmlRdrVersionInfo.ReadStartElement("note");
										notesValue = xmlRdrVersionInfo.ReadString().Trim();
										if( notesValue.Length > 0)
										{
											objVersionInfo.Notes.Add(objVersionInfo.Notes.Count,notesValue);
										}
										xmlRdrVersionInfo.ReadEndElement();
									}
								}
								catch(Exception)
								{
								}

								objArrayList.Add(objVersionInfo);

								xmlRdrVersionInfo.ReadEndElement();
							}
						} 
						catch 
						{
						}

						// Stops at the first matching product, so any later duplicate entry for
						// the same name and language is ignored.
						break;
					}

					// To go to the Product tag, just move to next tag named product, it will skip unnecessary tags in between the closing and opening product tags 
					xmlRdrVersionInfo.ReadToFollowing("product");
				}

				xmlRdrVersionInfo.Close();				
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine(ex.StackTrace);
			}

			bool bIsNewVersionAvailable = false;
			bool bMandatoryUpdate = false;
			bool bPaidUpgrade = false;

			// LatestVersion stays null only if no product matched or parsing failed before
			// latest_version was read.
			if(objLatestVersionInfo.LatestVersion == null)
			{
				nReturnValue = (int)PelmeviaVersionCheckReturnValue.ERROR_NO_PRODUCT_INFO_IN_XML;
			}
			else
			{
				// Only a strictly newer latest version counts; an equal one returns
				// AlreadyHasLatestVersion.
				if(WebUpdates.IsVersion1Newer(objLatestVersionInfo.LatestVersion,sOwnedProductVersion))
				{
					bIsNewVersionAvailable = true;
				}

				if(bIsNewVersionAvailable)
				{
					for(int i=0;i<objArrayList.Count;i++)
					{
						VersionInfo objVersionInfo = (VersionInfo)objArrayList[i];

						// Exact string comparison, so "5.0" does not match a version_no of
						// "5.0.0"; with no match, mandatory and paid stay false and sDownloadLink
						// keeps the caller's value.
						if(objVersionInfo.VersionNo == sOwnedProductVersion)
						{
							bMandatoryUpdate = objVersionInfo.IsMandatoryUpdate;
							if(objVersionInfo.DownloadLink.Trim().Length > 0)
							{
								sDownloadLink = objVersionInfo.DownloadLink;
							}
							bPaidUpgrade = objVersionInfo.IsPaidUgrade;
							
							if(objVersionInfo.Notes.Count > 0)
							{
								for(int j=0;j<objVersionInfo.Notes.Count;j++)
								{
									// Appends to whatever sNotes already holds, ending each note
									// with a newline.
									sNotes += objVersionInfo.Notes[j].ToString() + "\n";
								}
							}
							break;
						}
					}

					// Example: a matching entry with mandatory true and paid_upgrade false yields
					// NewerVersionAvailableMandatory (2); both true yields 4, both false yields 1.
					if(bMandatoryUpdate)
					{
						if(bPaidUpgrade)
						{
							nReturnValue = (int)PelmeviaVersionCheckReturnValue.NewerVersionAvailableMandatoryPaidUpgrade;
						}
						else
						{
							nReturnValue = (int)PelmeviaVersionCheckReturnValue.NewerVersionAvailableMandatory;
						}
					}
					else if(bPaidUpgrade)
					{
						nReturnValue = (int)PelmeviaVersionCheckReturnValue.NewerVersionAvailableNonMandatoryPaidUpgrade;
					}
					else
					{
						nReturnValue = (int)PelmeviaVersionCheckReturnValue.NewerVersionAvailableNonMandatory;
					}

				}
				else
				{
					nReturnValue = (int)PelmeviaVersionCheckReturnValue.AlreadyHasLatestVersion;
				}
			}

			return nReturnValue;
		}

		/// <summary>
		/// Compares dot-separated parts as integers from the left, and the first part that differs
		/// decides. Example: "5.10" vs "5.9" is true because 10 &gt; 9. When all shared parts are
		/// equal, a longer sVersion1 is newer only if its next part is above zero: "5.1.2" vs "5.1"
		/// is true, while "5.1.0" vs "5.1" is false. A non-numeric part makes Convert.ToInt32
		/// throw, and this method does not catch it.
		/// </summary>
		private static bool IsVersion1Newer(string sVersion1,string sVersion2)
		{
			string[] arrVersionInfo1 = sVersion1.Split(".".ToCharArray());
			string[] arrVersionInfo2 = sVersion2.Split(".".ToCharArray());

			if(arrVersionInfo1.Length > 0 && arrVersionInfo2.Length > 0)
			{
				int i;
				for(i=0;(arrVersionInfo1.Length > i && arrVersionInfo2.Length > i);i++)
				{
					if(Convert.ToInt32(arrVersionInfo1[i]) < Convert.ToInt32(arrVersionInfo2[i]))
					{
						return false;
					}
					else if(Convert.ToInt32(arrVersionInfo1[i]) == Convert.ToInt32(arrVersionInfo2[i]))
					{
						continue;
					}
					else
					{
						return true;
					}
				}

				// Here sVersion1 ran out of parts first, or both ran out together; each branch
				// returns false, so "5.1" is not newer than "5.1" or "5.1.3".
				if(arrVersionInfo1.Length == i)
				{
					if(arrVersionInfo2.Length == i)
					{
						return false;
					}					
					else
					{
						if(Convert.ToInt32(arrVersionInfo2[i]) > 0)
						{
							return false;
						}
						else
						{
							return false;
						}
					}
				}
				else
				{
					// Here sVersion2 ran out first; only the first extra part of sVersion1 is
					// examined.
					if(Convert.ToInt32(arrVersionInfo1[i]) > 0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else if(arrVersionInfo1.Length > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
	}

	/// <summary>
	/// Holds the matched product's header fields; a null LatestVersion is how the caller detects
	/// that no product matched.
	/// </summary>
	public class LatestVersionInfo
	{
		public string LanguageID;
		public string LatestVersion;
		public string BuildNo;
		public System.DateTime ReleaseDate;
	}

	/// <summary>
	/// One version_detail entry; only VersionNo, IsMandatoryUpdate, IsPaidUgrade, DownloadLink and
	/// Notes affect the check result.
	/// </summary>
	public class VersionInfo
	{
		public string		VersionNo;
		public bool			IsMandatoryUpdate;
		public System.DateTime	ReleaseDate;
		public bool			IsInDistribution;
		public bool			IsWebDownloadable;
		public bool			IsPatchRelease;
		public bool			IsPaidUgrade;
		public string		DownloadLink;

		/// <summary>
		/// Keyed by consecutive ints from 0, holding non-empty note strings in document order.
		/// </summary>
		public Hashtable Notes;
	}

	/// <summary>
	/// Numbering starts at 1, so these values are the product IDs that CheckForUpdateByVersion
	/// switches on.
	/// </summary>
	public enum PelmeviaProducts
	{
		MobileAsset = 1,
		MobileInventory,
		PelmeviaTime,
		Labeler,
		JobTracking,
		QuickStore,
		BarcodeFactory,
		CountIt,
		LORRITORTimeLine,
		HCLLabelTemplateManager,
		HCLLabelTemplateManager_NDDF,
		HCLLabelTemplateManager_Templates
	}

	/// <summary>
	/// Negative values are failures and 0 to 4 are outcomes; callers receive them cast to int.
	/// </summary>
	public enum PelmeviaVersionCheckReturnValue
	{
		ERROR = -10,
		ERROR_ACCESSING_PRODUCT_VERSION_XML_FILE = -20,
		ERROR_INVALID_PRODUCT_ID = -30,
		ERROR_INVALID_OWNED_PRODUCT_VERSION = -40,
		ERROR_NO_VERSION_INFO_FOR_PROVIDED_PRODUCT = -50,
		ERROR_INVALID_PRODUCT_VERSION_IN_XML_FILE = -60,
		ERROR_NO_PRODUCT_INFO_IN_XML = -70,
		AlreadyHasLatestVersion = 0,
		NewerVersionAvailableNonMandatory = 1,
		NewerVersionAvailableMandatory=2,
		NewerVersionAvailableNonMandatoryPaidUpgrade = 3,
		NewerVersionAvailableMandatoryPaidUpgrade = 4
	}
}
