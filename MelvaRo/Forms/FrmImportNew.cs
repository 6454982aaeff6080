/*
 * Lets the user pick an exported XML file, lists its line items in a checkbox grid, and copies the
 * checked items into the open project database. Browsing checks that the file parses, reads the
 * project name and each LineItem element's attributes with a forward-only reader, and flags items
 * whose description already exists so FetchRowStyle can tint them. Importing reloads the file into
 * a DataSet, checks privilege and version, and hands it to LoadToAccess. For each checked row,
 * LoadToAccess takes a fresh LineItemID and GUID and runs the table loaders in a fixed order, each
 * after IsValidTableVersion has added any columns the file lacks. The loaders share the open
 * connection, the transaction field and the sInsert/sQuery buffers, and LineIndex must load first
 * because it sets sVersion for Selection. Items from older file versions then trigger table
 * rebuilds, and the project tree is rebuilt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using C1.Win.C1TrueDBGrid;
using System.IO;
using System.Linq;
using System.Xml;
using static MelvaRo.Classes.clsObjectClass;

namespace MelvaRo.Forms
{
	/// <summary>
	/// Keeps per-import state in fields instead of passing it between methods. The Load handler
	/// must run first to set connstr and open conn, Browse then fills the grid, and Import walks
	/// the grid's checked rows. During an import the table loaders read and overwrite the shared
	/// sInsert, sQuery, sVersion and iNewLineId fields in the order LoadToAccess calls them, so
	/// moving a loader call can change what the next loader sees.
	/// </summary>
	public class frmImportNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Project database connection string, copied in the Load handler. Every description and ID
		/// lookup in this form runs against it, so those lookups only work once Load has run.
		/// </summary>
		string connstr = "";
		/// <summary>
		/// Shared buffer that each table loader copies its built INSERT into before handing it to
		/// ExecuteQuery; every loader overwrites it for each row it writes.
		/// </summary>
		string sQuery = "";
		/// <summary>
		/// Shared INSERT text built by LoadSelection and the other table loaders. LoadLineItemIndex
		/// declares a local variable with the same name, so it leaves this field untouched.
		/// </summary>
		string sInsert = "";
		/// <summary>
		/// Comma list of grid captions handed to setXArrayTdb in CreatDataGrid; its leading comma
		/// makes the first entry empty.
		/// </summary>
		string sColCaption = "";
		/// <summary>
		/// Comma list of column widths passed to setXArrayTdb together with the captions; it lists
		/// fourteen entries while the grid table has eight columns.
		/// </summary>
		string sColWidth = "";
		/// <summary>
		/// Companion data-width list passed in the same setXArrayTdb call as sColWidth.
		/// </summary>
		string sDataWidth = "";
		/// <summary>
		/// Version text of the file's LineIndex table. LoadLineItemIndex sets it and LoadSelection
		/// reads it, which is why LineIndex is imported before Selection for every item.
		/// </summary>
		string sVersion = "";
		/// <summary>
		/// Set by the table loaders to iNewLid whenever iResGuid is 0, then passed to
		/// UpgradesStatusChar in the version step at the bottom of the LoadToAccess loop.
		/// </summary>
		int iNewLineId = 0;
		/// <summary>
		/// Next LineItemID in the project database as computed by GetNewLineId; it is refreshed for
		/// every checked row before that row's tables load.
		/// </summary>
		int iNewLid = 0;
		/// <summary>
		/// Number of child nodes under the first project tree node when the form loaded.
		/// LoadToAccess subtracts it from the post-import item count to get how many items the
		/// import added.
		/// </summary>
		int j = 0;
		/// <summary>
		/// Guards chkSelectAll_CheckedChanged. True means an uncheck came from the user and clears
		/// every row. False means grdItem_MouseClick unticked the box only to reflect a partial
		/// selection, so the individual row checks must stay.
		/// </summary>
		bool bFlagGrdLinChk = true;

		/// <summary>
		/// Per-table results for the item being loaded. A table missing from the file counts as
		/// success. Each checked row overwrites them all, so after the loop they hold the results
		/// of the last checked row processed, and LoadToAccess's success test reads them then.
		/// </summary>
		bool bLineIndex =false;
		bool bSelection=false;
		bool bActuator=false;
		bool bAccessory=false;
		bool bItemFactNotes=false;
		bool bmaterial=false;
		bool bItemInfo=false;
        bool bServCond = false;
        bool bGraph = false;

		MelvaRo.Classes.clsTDB objTDB = new MelvaRo.Classes.clsTDB();
		/// <summary>
		/// Transaction passed to every loader's ExecuteQuery call. LoadToAccess rolls it back on an
		/// exception only when it is non-null, and clears it when the loop ends.
		/// </summary>
		System.Data.OleDb.OleDbTransaction objTrans = null;
		/// <summary>
		/// Opened once in the Load handler on the project connection string and kept open for the
		/// life of the form; every table loader inserts through it.
		/// </summary>
		System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
		/// <summary>
		/// Designer component container, disposed in Dispose when it exists.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//this enumeration is used to set value of perticular column in grid
		enum ColumnNameEnum 
		{
			Guid = 0,
			Id = 4
		}

		/// <summary>
		/// Ordinal positions of the grid table's columns. The order must match CreateGridDatatable
		/// column for column, because LoadLineItem indexes rows with GetHashCode, which for an
		/// int-backed enum returns its numeric value (Rank gives 7, Description gives 2).
		/// </summary>
		enum e_GridColName
		{
			/// <summary>
			/// The unnamed first column, which holds the checkbox state as text.
			/// </summary>
			ChkBox=0,
			LineIndexId,
			Description,
			Guid,
			/// <summary>
			/// Hidden flag column at index 4: Y when the description already exists in LineIndex, F
			/// otherwise. FetchRowStyle and IsDescription read it by index, not by name.
			/// </summary>
			IsExist,
            ProductType,
			/// <summary>
			/// Maps to the StatusChars column at index 6. The member's spelling follows the file
			/// attribute name that LoadLineItem reads.
			/// </summary>
			StstusChar,
			Rank
		}

		/// <summary>
		/// Outcome names that IsDescription appends after a '#' to build its result tag, such as
		/// 3#Exist.
		/// </summary>
		enum e_ResOfDesc
		{
			Empty=0,
			Exist,
            Import	
		}
		enum tablenameEnum
		{
			Selection=1,
			Accessory,
			Actuator,
			ItemFactoryNotes,
			Material,
			ItemInfo
		}
		/// <summary>
		/// Designer-created controls. The grid, the path box and the project box are read and
		/// written by the logic in this form, while the revision-options group stays hidden.
		/// </summary>
		private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblLegend;
		private C1.Win.C1Input.C1TextBox txtImportFile;
		private System.Windows.Forms.GroupBox grbImportFileDetail;
		private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdItem;
		private System.Windows.Forms.GroupBox grbRivisionOptions;
		private System.Windows.Forms.RadioButton rbWithoutRivision;
		private System.Windows.Forms.RadioButton rbWithRivision;
		private System.Windows.Forms.CheckBox chkSelectAll;
		private System.Windows.Forms.Label lblProject;
		private C1.Win.C1Input.C1Button btnImportFile;
		private System.Windows.Forms.Label lblImportFile;
		private C1.Win.C1Input.C1Button btnImport;
		private C1.Win.C1Input.C1Button btnClose;
		private System.Windows.Forms.Label lblItemDescription;
		/// <summary>
		/// Public project-name box. The constructor disables it, and LoadProject unlocks it only
		/// long enough to write the file's project name.
		/// </summary>
		public C1.Win.C1Input.C1TextBox txtProject;



		//Function to check Xml file is valid or not
		private bool IsValidXMl(string sFileName)
		{
			// Returns true only when the file has some text and that text parses as XML. A missing
			// file, a read error or malformed markup is reported in a message box and yields
			// false; an empty file yields false without a message.
			bool bValid=false;
			try
			{
				// FileMode.Open throws when the file does not exist, which lands in the catch
				// below. Closing the StreamReader later also closes this stream.
				FileStream sReader=new FileStream(sFileName,FileMode.Open); 
				StreamReader sXmlReader=new StreamReader(sReader);
				string sRead="";
				string sRd="";
				// Lines are appended without their line breaks, so the parser sees the whole file
				// as a single line of text.
				while ((sRd = sXmlReader.ReadLine()) != null) 
				{ 
					sRead += sRd; 
				} 
				sXmlReader.Close(); 
				// An empty or whitespace-free-but-empty read leaves sRead empty, and the method
				// reports invalid without trying to parse.
				if(!string.IsNullOrEmpty(sRead)) 
				{
					// The parsed document is discarded; only the absence of an exception matters
					// here.
					new System.Xml.XmlDocument().LoadXml(sRead); 
					bValid=true;
				}
				else
					bValid=false;
			}
			catch(Exception exp)
			{
				bValid=false;
				frmMsgBox.Show("frmImportNew : IsValidXMl() - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
			return bValid;
		}

		//Loads Project Name from Xml file and Display in Grid...
		private void LoadProject()
		{
			// Scans the file with a forward-only reader for the first ProjectName element and
			// shows its text. It then calls LoadLineItem to fill the grid, which happens whether
			// or not a project name was found.
			try
			{
				// The path comes from txtImportFile, which btnImportFile_Click sets before calling
				// this method.
				XmlTextReader myReader=new XmlTextReader (txtImportFile.Text.Trim());
				// A null resolver keeps the reader from fetching external resources, such as a
				// referenced DTD, while it scans.
				myReader.XmlResolver = null;
				// Consumes the first node, usually the XML declaration, before the loop starts
				// reading.
				myReader.Read();
				while (myReader.Read())
				{
					if (myReader.NodeType == XmlNodeType.Element) 
					{
						if (myReader.Name == "ProjectName") 
						{
							// Steps from the start tag onto its text node so that Value holds the
							// name. For an empty element the next node's Value is empty, and an
							// empty name is shown.
							myReader.Read();
							// The box is disabled and read-only the rest of the time, so it is
							// opened up only for this assignment and locked again straight after.
							this.txtProject.Enabled=true;
							this.txtProject.ReadOnly=false;
                            this.txtProject.Text = myReader.Value;
							this.txtProject.ReadOnly=true;
							this.txtProject.Enabled=false;
							// Only the first ProjectName element in the file is used.
							break;
						}
					}
				}
				// LoadLineItem opens its own reader on the same path, so this reader's position
				// has no effect on it.
				LoadLineItem();
				myReader.Close();
				myReader= null;
			}
			catch(Exception exp)
			{
				frmMsgBox.Show("frmImportNew : LoadProject() - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}
		
		//CReating Grid from Xml file
		public void CreatDataGrid(DataTable dtLItem)
		{
			// Binds a copy so the caller's table can be disposed at the end of this method. The
			// copy is what grdItem.DataSource later returns to grdItem_MouseClick, and it is where
			// the checkbox values live.
			grdItem.DataSource= dtLItem.Copy();			
			// Column 0 is the unnamed text column. Presenting it as a checkbox makes it the
			// per-row selection flag that the import reads back.
			grdItem.Columns[0].ValueItems.Presentation =C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
			grdItem.Columns[0].Caption="";
			// Turns on the FetchRowStyle event, which tints rows whose description already exists.
			grdItem.FetchRowStyles = true;
			{
				// Widths in order: checkbox, Sr. No and Description, then the Guid and IsExist
				// columns collapsed to zero. IsExist is also hidden but stays readable through
				// Columns[4].
				grdItem.Splits[0].DisplayColumns[0].Width = 17;
				grdItem.Splits[0].DisplayColumns[1].Width = 60;
				grdItem.Splits[0].DisplayColumns[2].Width = 90;
				grdItem.Splits[0].DisplayColumns[3].Width = 0;
				grdItem.Splits[0].DisplayColumns[4].Width = 0;
				grdItem.Splits[0].DisplayColumns[4].Visible = false;

				// Columns 1 to 7 are locked so the checkbox is the only editable cell. These
				// indexes assume the eight columns that CreateGridDatatable builds.
				grdItem.Splits[0].DisplayColumns[1].Locked = true;
				grdItem.Splits[0].DisplayColumns[2].Locked = true;
				grdItem.Splits[0].DisplayColumns[3].Locked = true;
				grdItem.Splits[0].DisplayColumns[4].Locked = true;
				grdItem.Splits[0].DisplayColumns[5].Locked = true;
				grdItem.Splits[0].DisplayColumns[6].Locked = true;
				grdItem.Splits[0].DisplayColumns[7].Locked = true;

				// Every column gets justified text and a fixed width, so the user cannot drag the
				// layout set above.
				for(int Col=0;Col<grdItem.Columns.Count;Col++)
				{	
					grdItem.Splits[0].DisplayColumns[Col].Style.HorizontalAlignment = AlignHorzEnum.Justify;
					grdItem.Splits[0].DisplayColumns[Col].HeadingStyle.HorizontalAlignment=AlignHorzEnum.Justify;
					grdItem.Splits[0].DisplayColumns[Col].AllowSizing= false; 
				}
				grdItem.Splits[0].DisplayColumns[0].Style.HorizontalAlignment = AlignHorzEnum.Justify;
				// Columns[0].Value acts on the grid's current row, so each row is made current
				// before its checkbox is cleared. The whole form reads and writes row values this
				// way.
				for(int i=0;i<dtLItem.Rows.Count;i++)
				{
					grdItem.Row=i;
					grdItem.Columns[0].Value= false;
				}
			}
			MelvaRo.Classes.clsProjetcInfo objclsProjetcInfo=new clsProjetcInfo();
			// Split on commas, this list gives nine captions, the first one empty; setXArrayTdb
			// applies them together with the two width lists.
			sColCaption = ","+"Sr. No."+","+"Description"+","+""+","+""+","+"Brand"+","+"ProductType"+","+"StatusChars"+",Rank";
			sColWidth = "2,6,9,0,0,6,0,0,0,0,0,0,0,0";
            sDataWidth = "10,1,0,10,0,10,0,0,0,0,0,0,0,0";
			objclsProjetcInfo.setXArrayTdb(grdItem,sColCaption,sColWidth,sDataWidth);
			// Lets the grid repaint with the new layout before the caller continues.
			Application.DoEvents();

			// Only the caller's table is disposed here; the grid keeps the copy it was given on
			// the first line.
			dtLItem.Dispose();
			dtLItem=null;

		}
		
		//Retuns the line item data table
		private DataTable CreateGridDatatable()
		{
			// Builds the empty eight-column schema the grid binds to. The column order is the one
			// e_GridColName encodes, so adding or moving a column means updating that enum and the
			// index-based code in CreatDataGrid and the grid handlers as well.
			DataTable Dt = new DataTable();
			DataColumn dc;
			// The first column gets no name or type, so DataTable names it Column1 and types it
			// string. The checkbox value is stored as text such as True or False, which
			// Convert.ToBoolean reads back.
			dc = new DataColumn();
			Dt.Columns.Add(dc);

			dc=new DataColumn();
			// Typed Int32, so assigning the LineNo attribute text converts it on the way in. A
			// non-numeric value throws, and LoadLineItem's catch reports it.
			dc.DataType = Type.GetType("System.Int32");
			dc.ColumnName = "Sr. No";
			Dt.Columns.Add(dc);

			dc=new DataColumn();
			dc.DataType = Type.GetType("System.String");
			dc.ColumnName = "Description";
			Dt.Columns.Add(dc);

			dc=new DataColumn();
			dc.DataType = Type.GetType("System.String");
			dc.ColumnName = "Guid";
			Dt.Columns.Add(dc);	
			
			dc=new DataColumn();
			dc.DataType = Type.GetType("System.String");
			dc.ColumnName = "IsExist";
			Dt.Columns.Add(dc);

			dc=new DataColumn();
			dc.DataType = Type.GetType("System.String");
			dc.ColumnName = "ProductType";
			Dt.Columns.Add(dc);	

			dc=new DataColumn();
			dc.DataType = Type.GetType("System.String");
			dc.ColumnName = "StatusChars";
			Dt.Columns.Add(dc);		
	
			dc=new DataColumn();
			// Rank is Int32 as well and converts the Rank attribute text the same way.
			dc.DataType = Type.GetType("System.Int32");
			dc.ColumnName = "Rank";
			Dt.Columns.Add(dc);		

			return Dt;
		}

		// load line item will load from Xml to Grid
		private void LoadLineItem()
		{
			// Reads every LineItem element's attributes into one grid row, flags rows whose
			// description already exists in the project, keeps only the rows the installation's
			// privilege allows, and rebinds the grid with the result.
			try
			{
				XmlTextReader myReader=new XmlTextReader (txtImportFile.Text.Trim());
				myReader.XmlResolver = null;
				myReader.Read();
				DataTable dtGrid =new DataTable();
				dtGrid=CreateGridDatatable();
				DataRow drNew;
				bool bFlagDescription=false;
				string sLProductType="";

                // The privilege comes from the input database's Privilege_Ref table.
                // Convert.ToInt32 takes the first value returned, and the filter at the end of
                // each element depends on it.
                string sSQuery = "SELECT PrivilegeID FROM Privilege_Ref";
                int ProdLine = Convert.ToInt32(objclsCommon.GetQueryValue(sSQuery, objclmelvoLinVeriables.sInputConnString));

				while (myReader.Read())
				{
					if (myReader.NodeType == XmlNodeType.Element) 
					{
						// Only LineItem start tags produce rows; every other element in the file
						// is passed over.
						if(myReader.Name=="LineItem")
						{
							// A new row per LineItem element. It is added to the table only if it
							// passes the privilege filter below.
							drNew=dtGrid.NewRow();
							if(myReader.HasAttributes)
							{
								// Walks every attribute of the element. Names not matched below
								// are ignored, so attributes this screen does not know do no harm.
								while (myReader.MoveToNextAttribute()) 
								{
                                   
									// LineNo fills Sr. No. That value is the item's LineItemID
									// inside the file, and during import it selects the item's
									// rows from each table.
									if(myReader.Name =="LineNo")
										drNew[e_GridColName.LineIndexId.GetHashCode()] = myReader.Value;	
									// The file attribute is spelled StstusChars; a file using
									// another spelling leaves the column empty.
									if(myReader.Name =="StstusChars")
										drNew[e_GridColName.StstusChar.GetHashCode()] = myReader.Value;
									if (myReader.Name == "Rank")
										drNew[e_GridColName.Rank.GetHashCode()]=myReader.Value;

									if(myReader.Name =="Description")
									{
										drNew[e_GridColName.Description.GetHashCode()] =myReader.Value;
										// Y makes FetchRowStyle tint the row and sends
										// IsDescription down its existing-description branch; F
										// marks a description not found in LineIndex.
										if(IsDescriptionPresent(myReader.Value.ToString()))
										{
											bFlagDescription =true;
											drNew[e_GridColName.IsExist.GetHashCode()]="Y";
										}
										else
										{
											bFlagDescription =false;
											drNew[e_GridColName.IsExist.GetHashCode()]="F";
										}
									}
								
									
									if(myReader.Name == "ProductType")
									{
										sLProductType = myReader.Value;
										// An empty ProductType is looked up as id 0. The grid then
										// stores the returned description text, which is what the
										// privilege filter compares.
										sLProductType = objclsCommon.GetProductTypeDescriptionFromId(Convert.ToInt32(sLProductType==""?"0":sLProductType));
										drNew[e_GridColName.ProductType.GetHashCode()] =sLProductType;	
									}
						
								}
							}

                            // Privilege 3 keeps every row. Privileges 1 and 2 each keep only rows
                            // whose product type description equals one fixed name. Any other
                            // privilege value leaves the grid empty.
                            if (ProdLine == 3)
                            {
                                dtGrid.Rows.Add(drNew);
                            }
                            else if (ProdLine == 1)
                            {
                                if (sLProductType == "ElsaTo")
                                {
                                    dtGrid.Rows.Add(drNew);
                                }
                            }
                            else if (ProdLine == 2)
                            {
                                if (sLProductType == "Calrivan")
                                {
                                    dtGrid.Rows.Add(drNew);
                                }
                            }
						}
					}
				}
				// dtGridNew ends up as the same table as dtGrid; CreatDataGrid binds a copy and
				// disposes this one.
				DataTable dtGridNew=new DataTable();
				dtGridNew=dtGrid;
				CreatDataGrid(dtGridNew);
				// Writes only the last row's description flag to the console; the UI does not use
				// it.
				Console.Write(bFlagDescription);
			}
			catch(Exception exp)
			{
				frmMsgBox.Show("frmImportNew : LoadLineItem() - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}

		//Check weather any line item is selected or not
		bool IsLineItemSel()
		{

			// Walks the rows by making each one current and returns true at the first ticked
			// checkbox. An empty cell is skipped because Convert.ToBoolean cannot read empty text,
			// and an empty grid returns false.
			for(int i=0;i<grdItem.RowCount;i++)
			{
				grdItem.Row=i;
				if(!string.IsNullOrEmpty(grdItem.Columns[0].Value.ToString()))
				{
					if(Convert.ToBoolean(grdItem.Columns[0].Value)==true)
						return true;
				}
			}
			return false;
		}

		//Gets selected line item
		string getSelectedLineItem()
		{
			// Joins the Sr. No of each checked row with a trailing comma, so rows numbered 3 and 7
			// give 3,7, and no checked rows give an empty string.
			string slineitem="";
			for(int i=0;i<grdItem.RowCount;i++)
			{
				grdItem.Row=i;
				if(Convert.ToBoolean(grdItem.Columns[0].Value)==true)
				{
					slineitem=slineitem+grdItem.Columns[1].Value?.ToString()+",";
				}
				
			}
			return slineitem;

		}

		//Check weather description is present or not
		bool IsDescriptionPresent(string sNewdisc)
		{
			// Counts LineIndex rows in the project database whose description equals the given
			// text after trimming; any match counts as present.
			string sQuery = "";
			string sTableName="";
			int iTotalLineitem=0;
			// Descriptions from the file may carry HTML entities, so &amp; is turned back into &
			// before comparing with stored text.
			sNewdisc= System.Web.HttpUtility.HtmlDecode(sNewdisc);
			// Doubles single quotes so the text stays one SQL string literal; O'Ring becomes
			// O''Ring.
			sNewdisc=sNewdisc.Replace("'","''");
			sTableName="LineIndex";
			sQuery = "SELECT COUNT(1) from "+sTableName+" WHERE LineItemDescription='"+sNewdisc.Trim()+"'";
			// Runs on connstr, which is set only once the Load handler has run.
			iTotalLineitem=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr));
			if(iTotalLineitem>0)
				return true;
			else
				return false;
		}

		//Check Line item description is valid or not look for "exist","empty","import"
		string IsDescription()
		{
			// Result is a row index and an outcome joined by '#'. The first conflicting checked
			// row yields, for example, 3#Exist; when no checked row conflicts the result is
			// -1#Import, and with nothing checked it stays empty.
			string sTag="";
			string sNewdisc="";
			// One slot per grid row. Each pass stores that row's upper-cased description so later
			// rows can be compared with earlier ones.
			string[] sArrDescription= new string[grdItem.RowCount];
			for(int iRow=0;iRow<grdItem.RowCount;iRow++)
			{
				grdItem.Row=iRow;
				if(Convert.ToBoolean(grdItem.Columns[0].Value)==true && grdItem.Columns[4].Value.ToString()=="Y")
				{
					sNewdisc="";
					if(sNewdisc=="")
					{
						sTag=iRow.ToString()+"#"+e_ResOfDesc.Empty.ToString();
						break;
					}

					else if( sArrDescription.Contains(sNewdisc.ToUpper()) )
					{
						sTag=iRow.ToString()+"#"+e_ResOfDesc.Exist.ToString();
						break;
					}

					else if(IsDescriptionPresent(sNewdisc) )
					{
						sTag=iRow.ToString()+"#"+e_ResOfDesc.Exist.ToString();
						break;
					}
					else
						sTag="-1#"+e_ResOfDesc.Import.ToString();
				}
				else if(Convert.ToBoolean(grdItem.Columns[0].Value)==true && grdItem.Columns[4].Value.ToString()=="F")
				{
					sNewdisc="";
					// For rows not flagged as existing, the trimmed grid description is compared
					// with the earlier rows of this pass and then with the project database.
					sNewdisc=grdItem.Columns[2].Value.ToString().Trim();

					if( sArrDescription.Contains(sNewdisc) )
					{
						sTag=iRow.ToString()+"#"+e_ResOfDesc.Exist.ToString();
						break;
					}

					else if(IsDescriptionPresent(sNewdisc) )
					{
						sTag=iRow.ToString()+"#"+e_ResOfDesc.Exist.ToString();
						break;
					}
					else
						sTag="-1#"+e_ResOfDesc.Import.ToString();
				}

			sArrDescription[iRow]=sNewdisc.ToUpper();
			}
			return sTag;
		}

		//Get the New line id 
		int GetNewLineIdCounter(string sColName,string sParentID ,DataRow drSelection)
		{
			// Returns 1 when LineIndex has no rows and 0 otherwise.
			int iReturnedData=0;
			string sTableName="";
			string sQuery = "";
			sTableName=sColName;
			sQuery = "SELECT COUNT(1) FROM LineIndex";
			int iTotalCount=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr));
			if(iTotalCount==0)
				iReturnedData=1;
			else
			{
				if(sParentID=="0")
				{
					sQuery = "SELECT MAX ("+sColName+") FROM LineIndex";
				}		
				else
				{
					if(iTotalCount==0)
						iReturnedData = 1;
					else
					{
					}
				}
				
			}
			return iReturnedData;
		}

		//Return the new line id if import file comes from other then this computer 
		int GetNewLineId()
		{
			// Next LineItemID for the project database: MAX(LineItemID)+1, or 1 when LineIndex is
			// empty. With stored ids 1, 2 and 5 the result is 6, since gaps are not reused.
			int iReturnedData=0;
			string sColumnName="";
			string sTableName="";
			string sQuery = "";
			sColumnName="LineItemID";
			sTableName="LineIndex";
			// The count is taken first because MAX over an empty table yields NULL, which could
			// not be converted to a number.
			sQuery = "SELECT COUNT(1) FROM LineIndex";
			int iTotalCount=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr));
			if(iTotalCount==0)
				iReturnedData=1;
			else
			{
				sQuery = "SELECT MAX ("+sColumnName+") FROM LineIndex";
				iReturnedData=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr))+1;
			}
			return iReturnedData;
		}

		//Check weather guid is present or not
		int IsGUIDPresent(string sGuid)
		{
			// Returns 0 when no Selection row carries the GUID and -1 when one does; 0 and -1 are
			// the iResGuid values the table loaders act on.
			string sQuery="";
			string sTableName="";
			string sColumnName="";
			string sPrimaryField="";
			int iLineitemId=0;
			
			sTableName="Selection";
			sColumnName="LineItemGUID";
			sPrimaryField="LineItemID";
			
			// Quotes in the GUID are doubled before it is placed in the SQL literal.
			sQuery = "SELECT COUNT(1) FROM "+sTableName+" WHERE "+sColumnName+" = '"+sGuid.Replace("'","''")+"'";
			int iTotalRec=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr));
			if(iTotalRec!=0)
			{
				DialogResult objmsgboxresult= DialogResult.None;
				if(objmsgboxresult==DialogResult.Yes)
				{
					sQuery = "SELECT "+sPrimaryField+" FROM "+sTableName+" WHERE "+sColumnName+" = '"+sGuid.Replace("'","''")+"'";
					iLineitemId=Convert.ToInt32(objclsCommon.GetQueryValue(sQuery,connstr));
				}
				else
					iLineitemId = -1;
			}
			else
			{
				iLineitemId=0;
			}
			return iLineitemId;
		}

		//Load data to Access
		private void LoadToAccess(DataSet ds)
		{
			// Imports each checked grid row as a brand-new item. It takes a fresh LineItemID and
			// GUID, copies the item's rows from every table in the DataSet under that id, marks
			// the temp database row for the library, and applies version upgrades. After the loop
			// it reports success and rebuilds the project tree.
			clsUpgrade objVersionUpgrade = new clsUpgrade();
			DataTable dtSelection;
			DataTable dtLineIndex;
			string description = "";
			string sReviDate = "";
			string slineItemid="0";
			// dtSelection is a scratch reference; each table block below points it at its own
			// table before passing it on.
			dtSelection = ds.Tables["LineIndex"];
			dtLineIndex = ds.Tables["LineItem"];
			int iNextLineitemid = 0;
            int iLineItemId = 0;

			string sLineItemGUID  = string.Empty;
			// Tells the MDI form an import is in progress; this method sets the flag and does not
			// reset it.
			objMDIMain.bIsFromImport = true;
			try
			{
				DataTable dtLineindex =new DataTable();
				// Every row is made current in turn because Columns[n].Value reads the current
				// row; the version step at the bottom of the loop reads the same row again.
				for (int l=0,iRow=0; iRow<grdItem.RowCount;iRow++)
				{	
					grdItem.Row=iRow;
					l=l+1;
					// Empty checkbox text is skipped so Convert.ToBoolean is never given empty
					// input.
					if(!string.IsNullOrEmpty(grdItem.Columns[0].Value.ToString()))
					{
						if(Convert.ToBoolean(grdItem.Columns[0].Value)==true)
						{
							// Always 0 here, so each loader takes its new-item path: it sets
							// iNewLineId from iNewLid and runs its INSERT.
							int iResGuid=0;
							//Getting New ID according to Computer. if repeated Lineitem then
							iNewLid = GetNewLineId();
					
							// This is the id every inserted row for the item receives: if
							// GetMaxLineIndex returns 12, LineIndex, Selection and the other
							// tables all get LineItemID 13. iNewLid, computed just before from the
							// project database, only feeds iNewLineId for the status-character
							// upgrade.
							iNextLineitemid=objclsCommon.GetMaxLineIndex()+1;
							// Sr. No holds the item's LineItemID inside the file. It selects the
							// item's rows from each table, while the inserts use the new id.
							slineItemid=grdItem.Columns[1].Value.ToString();
							iLineItemId=Convert.ToInt32(grdItem.Columns[1].Value);

							//updating new description to description of particular lineitem----------
							description=grdItem.Columns[2].Value.ToString().Trim();
							// The trimmed grid description replaces the file's own text in
							// LoadLineItemIndex. Each apostrophe in it becomes a double-quote
							// character, so no apostrophe reaches the SQL text that way.
							if(description.Contains("'"))
								description=description.Replace("'",'"'.ToString());

							// A new GUID per imported item, so importing the same file twice gives
							// the copies different GUIDs.
							sLineItemGUID = Guid.NewGuid().ToString();
							//Importing Tables into Access on perticular sequence
							dtSelection=new DataTable();

							DataTable dtAccessory=new DataTable();
							DataTable dtActuator=new DataTable();
							DataTable dtMaterial=new DataTable();

							// line index
							if(ds.Tables["LineIndex"] != null)
							{
								// Each block follows one pattern. When the file has the table,
								// IsValidTableVersion first adds any columns the file lacks, so
								// the loader's lookups by column name find them, and then the
								// loader runs. When the table is absent, its flag is set true so
								// the import still succeeds.
								dtSelection = ds.Tables["LineIndex"]; 
								IsValidTableVersion(ref dtSelection,"LineIndex");
								// Must run before LoadSelection: it sets sVersion, which
								// LoadSelection reads to decide on its FlowDirectionID rewrite.
								bLineIndex =LoadLineItemIndex(iResGuid, iNewLid,sReviDate, iLineItemId,iNextLineitemid,sLineItemGUID,description,dtSelection); 
							}
							else
								bLineIndex=true;
							
							//Selection
							if(ds.Tables["Selection"] != null){
								dtSelection = ds.Tables["Selection"]; 
								IsValidTableVersion(ref dtSelection,"Selection");
								bSelection=LoadSelection(dtSelection,iLineItemId,iResGuid,iNewLid,description,iNextLineitemid,sLineItemGUID); }
							else
								bSelection=true;
							
							//Service Condition
							if(ds.Tables["SERVICECONDITION"] != null){
								dtSelection = ds.Tables["SERVICECONDITION"]; 
								IsValidTableVersion(ref dtSelection,"SERVICECONDITION");
								bServCond=LoadSERVICECONDITION(dtSelection,iLineItemId,iResGuid,iNextLineitemid);}
							else
								bServCond=true;

							//Actuator
							if(ds.Tables["Actuator"] != null){
								dtSelection = ds.Tables["Actuator"]; 
								IsValidTableVersion(ref dtSelection,"Actuator");
								// LoadACTUATOR also turns text lookups in the item's first
								// Actuator row into reference ids before inserting.
								bActuator=LoadACTUATOR(dtSelection,iLineItemId,iResGuid,iNewLid,iNextLineitemid);}
							else
								bActuator=true;
							
							//Accessory
							if(ds.Tables["Accessory"] != null){
								dtSelection = ds.Tables["Accessory"]; 
								IsValidTableVersion(ref dtSelection,"Accessory");
								bAccessory=LoadACCESSORIES(dtSelection,iLineItemId,iResGuid,iNewLid,iNextLineitemid);}
							else
								bAccessory=true;
							
							//Factory Notes
							if(ds.Tables["ItemFactoryNotes"]!= null && ds.Tables["Factory_Notes"]!=null){
								// Notes rows are read from Factory_Notes, and only when the file
								// also has an ItemFactoryNotes table; otherwise the block counts
								// as done.
								dtSelection = ds.Tables["Factory_Notes"]; 
								IsValidTableVersion(ref dtSelection,"Factory_Notes");
								bItemFactNotes=LoadITEM_FNodes(dtSelection,iLineItemId,iResGuid,iNewLid,iNextLineitemid);}
							else
								bItemFactNotes=true;

							//Material Tables
							if(ds.Tables["Material"]!=null){
								dtSelection = ds.Tables["Material"]; 
								IsValidTableVersion(ref dtSelection,"Material");
								bmaterial=LoadMaterial(dtSelection,iLineItemId,iResGuid,iNewLid,iNextLineitemid);}
							else
								bmaterial=true;
							
							//item info
							if(ds.Tables["ItemInfo"]!=null){
								dtSelection = ds.Tables["ItemInfo"]; 
								IsValidTableVersion(ref dtSelection,"ItemInfo");
								bItemInfo =LoadItemInfo(dtSelection,iLineItemId,iResGuid,iNewLid,iNextLineitemid);}
							else
								bItemInfo=true;

                            //Graph
                            if (ds.Tables["Graph_L"] != null)
                            {
                                // Graph rows load last among the item's tables.
                                dtSelection = ds.Tables["Graph_L"];
                                IsValidTableVersion(ref dtSelection, "Graph_L");
                                bGraph = LoadGraph(dtSelection, iLineItemId, iResGuid, iNewLid, iNextLineitemid);
                            }
                            else
                                bGraph = true;

							// Marks the new LineIndex row in the temp database. It goes through
							// its own connection string rather than conn, and outside objTrans.
							string sSQLUpdate = "Update LineIndex set CopyToLib = 1 where LineItemID=" + iNextLineitemid;
							
							objclsCommon.ExecuteQuery(sSQLUpdate,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
						}
					}

				/*************Version Changes*********************/
				   
				   // Condition for Version change
					if(!string.IsNullOrEmpty(grdItem.Columns[0].Value.ToString()) && Convert.ToBoolean(grdItem.Columns[0].Value)==true)
					{
                            // slineItemid still holds the current row's Sr. No, so this selects
                            // the file's LineIndex rows for the item just imported.
                            string sCondition = "LineItemID in(" + slineItemid + ")";
                            DataRow[] drs = new DataRow[1];
                            if (ds.Tables.Contains("LineIndex"))
                                drs = ds.Tables["LineIndex"].Select(sCondition);
                        // Upgrades run only for items whose file version IsVersionMatch does not
                        // accept.
                        if(drs.Count()>0 && !objVersionUpgrade.IsVersionMatch(drs[0]["Version"].ToString()))
						{

                            // Upgrades the item's status characters, receiving iNewLineId as the
                            // loaders left it and the DataSet by reference.
                            objclsUpgrade.UpgradesStatusChar(drs,iNewLineId,ref ds);

							// The older listed versions run updateTable, which rebuilds Actuator
							// and Accessory for every project item; V3.1.0 runs
							// updateSelectionTable; any other version stops after the
							// status-character upgrade.
							switch(drs[0]["Version"].ToString())
							{
								case "Beta-V1.0.0":
								case "Beta-V1.1.0":
									{updateTable();
									break;}

								case "V1.1.0":
                                {
                                    updateTable();
									break;	
                                }
									
								case "V1.2.0":updateTable();
									break;	
                                case "V2.0.0": updateTable();
                                    break;
                                case "V3.1.0": updateSelectionTable();
                                    break;

							}

						}	
												
					}
				}
				// Success needs every flag in this list. A loader that returned false leaves its
				// flag false, and the message, the grid reload and the tree rebuild are all
				// skipped.
				if(bLineIndex && bSelection && bServCond && bActuator && bAccessory && bItemFactNotes && bmaterial && bItemInfo)
				{				
					frmMsgBox.Show("Configuration Import Successfully... ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
						
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					// Unchecking Select All clears the row checks before LoadLineItem rebinds the
					// grid from the file; the reload now tints the imported descriptions as
					// existing.
					chkSelectAll.Checked=false;
					LoadLineItem();
				
				//Lineitencount Updated..
					string sqlitemcount="SELECT LineItemID,LineItemDescription ,Revision,ConfigStatus,StatusChars FROM LineIndex as rvtbl WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) Order by LineItemID";
					DataTable dtitemcnt = objclsCommon.FillDataTable(sqlitemcount,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
					// Items added by the import: with 5 tree nodes when the form opened and 8
					// items now, the count is 3.
					melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.Lineitencountforimport = dtitemcnt.Rows.Count-j;

				Application.DoEvents();

				//Now Nodes in Parent RecreatTree Function......
					MDIMain objMdimain=(MDIMain)objfrmImport.MdiParent;
					// The tree is rebuilt, the version-change flag set and the tree refreshed, in
					// that order, before the project's version information is updated.
					objMdimain.RecreateTree();
					//Version Changes by import Function
					objMDIMain.bIsVersionChanged=true;
					objMdimain.RefreshTree();
					objclsUpgrade.UpdateProjectInfoVersion();
					Application.DoEvents();
				
				}

				// The transaction reference is dropped once the loop and the follow-up steps
				// finish.
				objTrans=null;
			}
			catch(Exception exc)
			{
                // Any exception stops the remaining rows from being processed; a transaction is
                // rolled back only if one was assigned.
                if (objTrans != null)
                {
                    objTrans.Rollback();
                    objTrans = null;
                }
                frmMsgBox.Show("frmImportNew : LoadToAccess() - " + exc.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		/// <summary>
		/// Inserts each Selection row of the file's item under the new LineItemID with revision 0.
		/// Empty id fields become 0 and empty custom text becomes an empty string. Returns false at
		/// the first row with a non-numeric id field or an insert result of -1, and true otherwise,
		/// including when the item has no Selection rows.
		/// </summary>
		bool LoadSelection(DataTable tbNew, int sSelLineItem, int iResGuid, int iNewLid, string sNewDescription , int iNewLineIndexId, string sLineItemGUID)
		{
			DataRow[] drSelection;
			string sNewPid="";
			string sCondition = "";
            int iRevision=0;
            int iRankNewID=0;
			// DataTable.Select filter such as LineItemID in(7), which matches the item's rows by
			// the id used inside the file.
			sCondition = "LineItemID in(" + sSelLineItem.ToString() + ")";

            sNewPid = "";
			drSelection = tbNew.Select(sCondition);
			foreach (DataRow drSelectionRow in drSelection)
			{
				// iResGuid is 0 when called from LoadToAccess, so iNewLineId takes the new project
				// id.
				if(iResGuid!=-1)
				{
					if(iResGuid == 0)
					{	iNewLineId =  iNewLid;}
				}
				// Commits pending edits on the whole table, setting every row's state to
				// unchanged.
				tbNew.AcceptChanges();
				string sParentId="0";
				iRankNewID= GetNewLineIdCounter("LineItemCounter",sParentId,drSelectionRow);
                sNewPid = System.Web.HttpUtility.HtmlEncode(sNewPid);
                // For files whose version IsHigherVersion does not report as higher, a
                // FlowDirectionID of 108 is stored as 104. sVersion comes from the LineIndex load
                // that ran just before.
                if(!objclsUpgrade.IsHigherVersion(sVersion) && Convert.ToInt32(drSelectionRow["FlowDirectionID"])== 108)
				{
					drSelectionRow["FlowDirectionID"]= 104;
				}
                sNewPid=sNewPid.Replace("'", "''");
				// The listed columns are written into the SQL unquoted, so each non-empty value
				// must parse as a number or a boolean. Empty values pass because the INSERT
				// substitutes 0 for them.
				if(!IsNumericFields(drSelectionRow, "ValveModelID", "ServiceID", "FireSafeValveID", "NACEComplianceID", "BodyDesignID", "PortTypeID",
					"BodyMaterialID", "ValveSizeID", "RatingStdID", "RatingID", "EndConnectionID", "FlangeFinishID", "SeatMaterialID", "TrimTypeID",
					"RatedCvID", "FlowCharacteristicsID", "LeakageClassID", "MCUID", "PaintingID", "PressRatingID", "FlangeConnectionID",
					"FlowDirectionID", "ValveMountingCodeID", "FireSafeValve", "NaceCompliance", "SelTrimType", "ExtensionBonnetID",
					"SeatTypeID", "SelValveType", "FacetoFaceID"))
					return false;
				// Column names are read from tbNew, so every named column must exist in the file
				// table; a missing one gives a null column and an exception. IsValidTableVersion
				// prevents that by adding columns from the reference schema.
				sInsert="INSERT INTO  Selection ("+tbNew.Columns["LineItemID"].ColumnName+ ","+tbNew.Columns["Revision"].ColumnName+ ","+tbNew.Columns["ValveModelID"].ColumnName+ ","+
					tbNew.Columns["ServiceID"].ColumnName+ ","+tbNew.Columns["FireSafeValveID"].ColumnName+ ","+tbNew.Columns["NACEComplianceID"].ColumnName+ ","+
					tbNew.Columns["BodyDesignID"].ColumnName+ ","+tbNew.Columns["PortTypeID"].ColumnName+ ","+tbNew.Columns["BodyMaterialID"].ColumnName+ ","+
					tbNew.Columns["ValveSizeID"].ColumnName+ ","+tbNew.Columns["RatingStdID"].ColumnName+ ","+tbNew.Columns["RatingID"].ColumnName+ ","+
					tbNew.Columns["EndConnectionID"].ColumnName+ ","+tbNew.Columns["FlangeFinishID"].ColumnName+ ","+tbNew.Columns["SeatMaterialID"].ColumnName+ ","+
					tbNew.Columns["TrimTypeID"].ColumnName+ ","+tbNew.Columns["RatedCvID"].ColumnName+ ","+tbNew.Columns["FlowCharacteristicsID"].ColumnName+ ","+
					tbNew.Columns["LeakageClassID"].ColumnName+ ","+tbNew.Columns["MCUID"].ColumnName+ ","+tbNew.Columns["PaintingID"].ColumnName+ ","+
					tbNew.Columns["PressRatingID"].ColumnName+ ","+tbNew.Columns["FlangeConnectionID"].ColumnName+ ","+tbNew.Columns["FlowDirectionID"].ColumnName+ ","+
					tbNew.Columns["ValveMountingCodeID"].ColumnName+ ","+
					tbNew.Columns["CustomValveSize"].ColumnName+ ","+tbNew.Columns["CustomBodyMaterial"].ColumnName+ ","+
					tbNew.Columns["CustomFlangeFinish"].ColumnName+ ","+tbNew.Columns["CustomSeatMaterial"].ColumnName+ ","+tbNew.Columns["CustomTrimType"].ColumnName+ ","+
					tbNew.Columns["CustomRatedCV"].ColumnName+ ","+tbNew.Columns["CustomFlowCharacteristic"].ColumnName+ ","+tbNew.Columns["CustomLeakageClass"].ColumnName+ ","+
					tbNew.Columns["CustomPainting"].ColumnName+ ","+tbNew.Columns["CustomEndConnection"].ColumnName+ ","+tbNew.Columns["CustomFlangeConn"].ColumnName+ ","+
					tbNew.Columns["CustomRating"].ColumnName+ ","+tbNew.Columns["TagNo"].ColumnName+ ","+tbNew.Columns["FireSafeValve"].ColumnName+ ","+
					tbNew.Columns["NaceCompliance"].ColumnName+ ","+tbNew.Columns["SelTrimType"].ColumnName+ ","+tbNew.Columns["ExtensionBonnetID"].ColumnName+ ","+
					tbNew.Columns["SeatTypeID"].ColumnName+ ","+tbNew.Columns["SelValveType"].ColumnName+ ","+tbNew.Columns["CustomRatingStdID"].ColumnName+ ","+
					tbNew.Columns["FacetoFaceID"].ColumnName+ ","+tbNew.Columns["CustomFacetoFace"].ColumnName+ ","+tbNew.Columns["CustomExtBonnet"].ColumnName + ") values ("+iNewLineIndexId.ToString()+ ","+iRevision.ToString()+ "," +
					( drSelectionRow["ValveModelID"].ToString()!= "" ? drSelectionRow["ValveModelID"].ToString() : "0") + "," + 
					( drSelectionRow["ServiceID"].ToString()!= "" ? drSelectionRow["ServiceID"].ToString() : "0") + "," + 
					( drSelectionRow["FireSafeValveID"].ToString()!= "" ? drSelectionRow["FireSafeValveID"].ToString() : "0") + "," + 
					( drSelectionRow["NACEComplianceID"].ToString()!= "" ? drSelectionRow["NACEComplianceID"].ToString() : "0") + "," + 
					( drSelectionRow["BodyDesignID"].ToString()!= "" ? drSelectionRow["BodyDesignID"].ToString() : "0") + "," + 
					( drSelectionRow["PortTypeID"].ToString()!= "" ? drSelectionRow["PortTypeID"].ToString() : "0") + "," +
					( drSelectionRow["BodyMaterialID"].ToString()!= "" ? drSelectionRow["BodyMaterialID"].ToString() : "0") + "," + 
					( drSelectionRow["ValveSizeID"].ToString()!= "" ? drSelectionRow["ValveSizeID"].ToString() : "0") + "," + 
					( drSelectionRow["RatingStdID"].ToString()!= "" ? drSelectionRow["RatingStdID"].ToString() : "0") + "," + 
					( drSelectionRow["RatingID"].ToString()!= "" ? drSelectionRow["RatingID"].ToString() : "0") + "," +
					( drSelectionRow["EndConnectionID"].ToString()!= "" ? drSelectionRow["EndConnectionID"].ToString() : "0") + "," + 
					( drSelectionRow["FlangeFinishID"].ToString()!= "" ? drSelectionRow["FlangeFinishID"].ToString() : "0") + "," + 
					( drSelectionRow["SeatMaterialID"].ToString()!= "" ? drSelectionRow["SeatMaterialID"].ToString() : "0") + "," + 
					( drSelectionRow["TrimTypeID"].ToString()!= "" ? drSelectionRow["TrimTypeID"].ToString() : "0") + "," + 
					( drSelectionRow["RatedCvID"].ToString()!= "" ? drSelectionRow["RatedCvID"].ToString() : "0") + "," +
					( drSelectionRow["FlowCharacteristicsID"].ToString()!= "" ? drSelectionRow["FlowCharacteristicsID"].ToString() : "0") + "," + 
					( drSelectionRow["LeakageClassID"].ToString()!= "" ? drSelectionRow["LeakageClassID"].ToString() : "0") + "," + 
					( drSelectionRow["MCUID"].ToString()!= "" ? drSelectionRow["MCUID"].ToString() : "0") + "," + 
					( drSelectionRow["PaintingID"].ToString()!= "" ? drSelectionRow["PaintingID"].ToString() : "0") + "," +
					( drSelectionRow["PressRatingID"].ToString()!= "" ? drSelectionRow["PressRatingID"].ToString() : "0") + "," + 
					( drSelectionRow["FlangeConnectionID"].ToString()!= "" ? drSelectionRow["FlangeConnectionID"].ToString() : "0") + "," + 
					( drSelectionRow["FlowDirectionID"].ToString()!= "" ? drSelectionRow["FlowDirectionID"].ToString() : "0") + "," + 
					( drSelectionRow["ValveMountingCodeID"].ToString()!= "" ? drSelectionRow["ValveMountingCodeID"].ToString() : "0") + ",'" +
					( drSelectionRow["CustomValveSize"].ToString()!= "" ? drSelectionRow["CustomValveSize"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomBodyMaterial"].ToString()!= "" ? drSelectionRow["CustomBodyMaterial"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomFlangeFinish"].ToString()!= "" ? drSelectionRow["CustomFlangeFinish"].ToString().Replace("'","''") : "") + "','" +
					( drSelectionRow["CustomSeatMaterial"].ToString()!= "" ? drSelectionRow["CustomSeatMaterial"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomTrimType"].ToString()!= "" ? drSelectionRow["CustomTrimType"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomRatedCV"].ToString()!= "" ? drSelectionRow["CustomRatedCV"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomFlowCharacteristic"].ToString()!= "" ? drSelectionRow["CustomFlowCharacteristic"].ToString().Replace("'","''") : "") + "','" +
					( drSelectionRow["CustomLeakageClass"].ToString()!= "" ? drSelectionRow["CustomLeakageClass"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomPainting"].ToString()!= "" ? drSelectionRow["CustomPainting"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomEndConnection"].ToString()!= "" ? drSelectionRow["CustomEndConnection"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["CustomFlangeConn"].ToString()!= "" ? drSelectionRow["CustomFlangeConn"].ToString().Replace("'","''") : "") + "','" +
					( drSelectionRow["CustomRating"].ToString()!= "" ? drSelectionRow["CustomRating"].ToString().Replace("'","''") : "") + "','" + 
					( drSelectionRow["TagNo"].ToString()!= "" ? drSelectionRow["TagNo"].ToString().Replace("'","''") : "") + "'," +
					( drSelectionRow["FireSafeValve"].ToString()!= "" ? drSelectionRow["FireSafeValve"].ToString() : "0") + "," + 
					( drSelectionRow["NaceCompliance"].ToString()!= "" ? drSelectionRow["NaceCompliance"].ToString() : "0") + "," + 
					( drSelectionRow["SelTrimType"].ToString()!= "" ? drSelectionRow["SelTrimType"].ToString() : "0") + "," + 
					( drSelectionRow["ExtensionBonnetID"].ToString()!= "" ? drSelectionRow["ExtensionBonnetID"].ToString() : "0") + "," +
					( drSelectionRow["SeatTypeID"].ToString()!= "" ? drSelectionRow["SeatTypeID"].ToString() : "0") + "," + 
					( drSelectionRow["SelValveType"].ToString()!= "" ? drSelectionRow["SelValveType"].ToString() : "0") + ",'" + 
					( drSelectionRow["CustomRatingStdID"].ToString()!= "" ? drSelectionRow["CustomRatingStdID"].ToString().Replace("'","''") : "") + "'," + 
					( drSelectionRow["FacetoFaceID"].ToString()!= "" ? drSelectionRow["FacetoFaceID"].ToString() : "0") + ",'" + 
					( drSelectionRow["CustomFacetoFace"].ToString()!= "" ? drSelectionRow["CustomFacetoFace"].ToString().Replace("'","''") : "") + "','" +
					( drSelectionRow["CustomExtBonnet"].ToString()!= "" ? drSelectionRow["CustomExtBonnet"].ToString().Replace("'","''") : "") + "')";
				sQuery =  sInsert;
				// A result of -1 from ExecuteQuery is treated as failure and stops the item's
				// Selection load.
				if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans)==-1)
					return false;
			}
			return true;

		}

		/// <summary>
		/// Writes the item's LineIndex row: new id and GUID, revision 0, the file's version,
		/// product, brand, config status, status characters and quantity, and a rank one above the
		/// temp database's highest. The description is rebuilt as #rank-[0] followed by the text
		/// that came after the old prefix.
		/// </summary>
		bool LoadLineItemIndex(int iResGuid, int iNewLid, string StatusChar, int sSelLineItem,int iLineIdIndex, string sLineItemGUID, string sNewDescription,DataTable tbNew)
		{
			string sCondition = string.Empty;
			string sInsert = string.Empty;
			string sQuery = string.Empty;

			DataRow[] drSelection,drs;
            int iConfigstaus = 0;
            string[] sArr=new string[2];
            char[] splitchar = { '#' };
            string sVIDDesc=string.Empty;

			// Taken from the table's first row and read later by LoadSelection. This line is
			// outside the try, so an empty table sends its exception on to LoadToAccess.
			sVersion=tbNew.Rows[0]["Version"].ToString();
			try
			{
				sCondition = "LineItemID in(" + sSelLineItem.ToString() + ")";
				// drs and drSelection hold the same matching rows; drs supplies Version and
				// drSelection everything else.
				drs = tbNew.Select(sCondition);
				
				drSelection = tbNew.Select(sCondition);

				// Only when the grid description is empty is the file's Description field used,
				// with its quotes doubled.
				if(sNewDescription.Trim() == "")
					sNewDescription=drSelection[0]["Description"].ToString()!= ""? drSelection[0]["Description"].ToString().Replace("'","''"): "";
                    // HTML encoding applies in both cases, whatever the indentation suggests; A&B
                    // becomes A&amp;B.
                    sNewDescription = System.Web.HttpUtility.HtmlEncode(sNewDescription);
				// Config status and the highest rank are read from the temp database over a
				// separate connection, which is closed once both reads are done.
				System.Data.OleDb.OleDbConnection connTemp=new System.Data.OleDb.OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString );
				if (connTemp.State!=ConnectionState.Open)
				{
					//connection open
					connTemp.Open();
				}
               
                string sQuery1 = "";
                sQuery1 = "Select ConfigStatus FROM LineIndex where LineItemID="+sSelLineItem.ToString();
                iConfigstaus = Convert.ToInt32(objclsCommon.GetQueryValue(sQuery1, connTemp) == DBNull.Value ? 0 : objclsCommon.GetQueryValue(sQuery1, connTemp));

                // The highest Rank, with NULL read as 0. The query runs twice, once to test for
                // DBNull and once to convert. With a highest rank of 4 the item gets Rank 5.
                sQuery = "Select MAX(Rank) FROM LineIndex";
                int iRankNewID = Convert.ToInt32(objclsCommon.GetQueryValue(sQuery, connTemp) == DBNull.Value ? 0 : objclsCommon.GetQueryValue(sQuery, connTemp));
                // Writes the new rank into the file row so the INSERT below picks it up.
                drSelection[0]["Rank"] =iRankNewID+1;

				connTemp.Close();

                string sContain = "";
                sVIDDesc = sNewDescription;
                // sArr[0] is the description text before the first '#'.
                sArr = sVIDDesc.Split(splitchar[0]);

                //.....if Description Contains Item then..
                if (drSelection[0]["LineItemDescription"].ToString().Contains("Item"))
                {
                    // One of three ways of finding the text after the old numbering prefix, chosen
                    // by the file's LineItemDescription. This branch, taken when that text
                    // contains Item, trims the first six characters of the grid description
                    // instead.
                    string sID = sNewDescription.Split('#')[0];
                    int index = sNewDescription.IndexOf("]");
                    sContain = sNewDescription.Remove(0, 6);
                }
                //.....if Description Contains # Symbol       
                else if (drSelection[0]["LineItemDescription"].ToString().Contains("#"))
                {
                    string sLIDescription = drSelection[0]["LineItemDescription"].ToString().Split('#')[0];
                    int index = drSelection[0]["LineItemDescription"].ToString().IndexOf("-");
                    // With #3-[0] Control valve the first '-' is at index 2, so sContain becomes
                    // -[0] Control valve.
                    sContain = drSelection[0]["LineItemDescription"].ToString().Remove(0, index);

                }
                //.....if Description Contains Neither Symobl nor Item then..
                else
                {
                    // Without '#' or Item, the text from the first '-' onward is kept in the same
                    // way.
                    string sLIDescription = drSelection[0]["LineItemDescription"].ToString().Split('-')[0];
                    int index = drSelection[0]["LineItemDescription"].ToString().IndexOf("-");
                    sContain = drSelection[0]["LineItemDescription"].ToString().Remove(0, index);
                }//.......else  Ends Here..

                // When the text before the first '#' is exactly Item, the new description is only
                // the prefix, for example #5-[0] with nothing after it.
                if (sArr[0] == "Item")
                {
                    sInsert = "#" + (iRankNewID + 1).ToString() + "-[0] ";
                }
				else
				{
                    int equalto = sContain.IndexOf("]");
                    // Drops the four characters of -[0]. Continuing the example, -[0] Control
                    // valve becomes Control valve with a leading space, and with rank 5 the stored
                    // description is #5-[0], two spaces, then Control valve.
                    if(equalto != -1) sContain = sContain.Remove(0, 4);
                    sInsert = "#" + (iRankNewID + 1).ToString() + "-[0] "+sContain;
					// Also copies the remaining text into the shared item-info form's description
					// box.
					objfrmItemInfo.txtItemDesc.Text = sContain;
				}

                // These five values are placed in the SQL unquoted, so they must be numeric or
                // boolean.
                if (!IsNumericFields(drSelection[0], "ProductID", "BrandID", "ConfigStatus", "Quantity", "Rank"))
                    return false;

                // Quantity falls back to 0 when empty; Version and StatusChars have their quotes
                // doubled, and the rebuilt description is quoted.
                sInsert = "INSERT INTO LineIndex (LineItemID ,LineItemGUID , Revision ,Version, ProductID ,BrandID, LineItemDescription , ConfigStatus,StatusChars,Quantity,Rank) VALUES (  " + iLineIdIndex.ToString() + ",'" + sLineItemGUID + "',0,'" + drs[0]["Version"].ToString().Replace("'","''") + "'," + drSelection[0]["ProductID"]?.ToString() + "," +
						drSelection[0]["BrandID"]?.ToString() + ",'"+
						sInsert.Replace("'","''") + "'," + 
                        drSelection[0]["ConfigStatus"].ToString() + ",'" +
						drSelection[0]["StatusChars"].ToString().Replace("'","''") +"'" + (drSelection[0]["Quantity"].ToString()!= "" ? ","+ drSelection[0]["Quantity"].ToString() : ",0") + "," + drSelection[0]["Rank"].ToString()+
						" )";

				// An insert result of -1 returns false, which leaves bLineIndex false in
				// LoadToAccess.
				if(objclsCommon.ExecuteQuery(sInsert,conn,objTrans) == -1)
					return false;
            }
            catch (Exception exp)
            {
                // An exception inside the try is shown in a message box and the method then
                // returns true, so LoadToAccess goes on with the other tables.
                MessageBox.Show(exp.Message);
            }
			
		return true;
		}

		/// <summary>
		/// Inserts the item's Actuator rows under the new id, after turning text lookups for valve
		/// size, service, seat material, port type, MCU and supply voltage into their reference
		/// ids.
		/// </summary>
		bool LoadACTUATOR(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
		{
			DataRow[] dr;
			
			string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
            dr = tbNew.Select(sCondition);
            // DataSet.ReadXml without a schema stores values as strings, so a string here is taken
            // as the reference table's display text and replaced by the id looked up in the input
            // database; an absent value is DBNull and left as is. Only the item's first row is
            // converted, and dr[0] needs at least one Actuator row for the item.
            if (dr[0]["ActValveSize"].GetType() == typeof(string))
            {
                dr[0]["ActValveSize"] = getSizeId("ValveSize_Ref", "ValveSize", "ValveSizeID", dr[0]["ActValveSize"].ToString());
            }

            if (dr[0]["ActService"].GetType() == typeof(string))
            {
                dr[0]["ActService"] = getSizeId("Service_Ref", "Service", "ServiceID", dr[0]["ActService"].ToString());
            }

            if (dr[0]["ActSeatMaterial"].GetType() == typeof(string))
            {
                dr[0]["ActSeatMaterial"] = getSizeId("SeatMaterial_Ref", "SeatMaterial", "SeatMaterialID", dr[0]["ActSeatMaterial"].ToString());
            }

            if (dr[0]["ActPortType"].GetType() == typeof(string))
            {
                dr[0]["ActPortType"] = getSizeId("PortType_Ref", "PortType", "PortTypeID  ", dr[0]["ActPortType"].ToString());
            }


            if (dr[0]["ActMCU"].GetType() == typeof(string))
            {
                dr[0]["ActMCU"] = getSizeId("Mcu_Ref", "Mcu", "McuID", dr[0]["ActMCU"].ToString());
            }

            if (dr[0]["ActSupplyVoltage"].GetType() == typeof(string))
            {
                dr[0]["ActSupplyVoltage"] = getSizeId("AccVoltage_Ref", "Voltage", "VoltageID", dr[0]["ActSupplyVoltage"].ToString());
            }
			foreach(DataRow drAct in dr)
			{
			// iResGuid is 0 from LoadToAccess, so iNewLineId takes the new project id.
			if(iResGuid==0)
				iNewLineId= iNewLid;

			// Columns written unquoted must be numbers or booleans; the lookup ids converted above
			// are checked here as well.
			if(!IsNumericFields(drAct, "ActTypeID", "ActFailPositionID", "ActApplicationFactorID", "ActFrequencyFactorID", "ActManualOverrideID",
				"ActModelID", "ActSizeID", "ActNoOfSpringID", "ActUOM", "ActService", "ActSeatMaterial", "ActPortType", "ActValveSize",
				"ActMCU", "ActOrientationID", "ActSupplyVoltage", "ActBCharOfAppID", "ActBAvlTorqueElecID", "ActBDynamicTorque",
				"ActDynamicTorquelbf", "ActTorqueWithSFlbf", "ActNoOfCylindersID", "ActYokeTypeID",
				"ActBTOReqTorqueWithSF", "ActETOReqTorqueWithSF", "ActRTOReqTorqueWithSF", "ActBTCReqTorqueWithSF", "ActETCReqTorqueWithSF", "ActRTCReqTorqueWithSF",
				"ActBTOReqTorqueWithSFlbf", "ActETOReqTorqueWithSFlbf", "ActRTOReqTorqueWithSFlbf", "ActBTCReqTorqueWithSFlbf", "ActETCReqTorqueWithSFlbf", "ActRTCReqTorqueWithSFlbf",
				"ActBTOAvailActTorque", "ActETOAvailActTorque", "ActRTOAvailActTorque", "ActBTCAvailActTorque", "ActETCAvailActTorque", "ActRTCAvailActTorque",
				"ActMastlbf"))
				return false;

			// Numeric columns default to 0 when empty, and text columns to an empty quoted string
			// with quotes doubled. The first two values are the new id and revision 0.
			sInsert = "INSERT INTO  Actuator ("+tbNew.Columns["LineItemID"].ColumnName+ ","+tbNew.Columns["Revision"].ColumnName+ ","+
				tbNew.Columns["ActTypeID"].ColumnName+ ","+tbNew.Columns["ActAvailAirSupply"].ColumnName+ ","+tbNew.Columns["ActFailPositionID"].ColumnName+ ","+
				tbNew.Columns["ActApplicationFactorID"].ColumnName+ ","+tbNew.Columns["ActFrequencyFactorID"].ColumnName+ ","+tbNew.Columns["ActManualOverrideID"].ColumnName+ ","+
				tbNew.Columns["ActModelID"].ColumnName+ ","+tbNew.Columns["ActSizeID"].ColumnName+ ","+tbNew.Columns["ActNoOfSpringID"].ColumnName+ ","+
				tbNew.Columns["ActTorque"].ColumnName+ ","+tbNew.Columns["ActTorqueWithSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActAvailActuatorTorque"].ColumnName+ ","+
                tbNew.Columns["ActSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActMCUTorque"].ColumnName+ ","+tbNew.Columns["ActSpringStartTorque"].ColumnName+ ","+
				tbNew.Columns["ActSpringEndTorque"].ColumnName+ ","+tbNew.Columns["ActPneumaticStartTorque"].ColumnName+ ","+tbNew.Columns["ActPneumaticEndTorque"].ColumnName+ ","+
				tbNew.Columns["ActUOM"].ColumnName+ ","+tbNew.Columns["ActOrderCode"].ColumnName+ ","+tbNew.Columns["ActValveModel"].ColumnName+ ","+tbNew.Columns["ActService"].ColumnName+ ","+
				tbNew.Columns["ActSeatMaterial"].ColumnName+ ","+tbNew.Columns["ActPortType"].ColumnName+ ","+tbNew.Columns["ActValveSize"].ColumnName+ ","+tbNew.Columns["ActShutOffPressure"].ColumnName+ ","+
				tbNew.Columns["ActMCU"].ColumnName+ ","+tbNew.Columns["CustumActType"].ColumnName+ ","+tbNew.Columns["CustumActOperator"].ColumnName+ ","+tbNew.Columns["CustumActManufacturer"].ColumnName+ ","+
				tbNew.Columns["CustumActApplicationFactor"].ColumnName+ ","+tbNew.Columns["CustumActSize"].ColumnName+ ","+tbNew.Columns["CustumActModel"].ColumnName+ ","+
				tbNew.Columns["CustumSpringNo"].ColumnName+ ","+tbNew.Columns["ActMaxAirSupply"].ColumnName+ ","+tbNew.Columns["ActTravelStop"].ColumnName+ ","+
				tbNew.Columns["ActOrientationID"].ColumnName+ ","+tbNew.Columns["ActPressureUOM"].ColumnName+ ","+tbNew.Columns["ActValveThrust"].ColumnName+ ","+
				tbNew.Columns["ActSupplyVoltage"].ColumnName+ ","+tbNew.Columns["CustumSupplyVoltage"].ColumnName+ ","+
			    tbNew.Columns["ActBCharOfAppID"].ColumnName+ ","+tbNew.Columns["ActBAvlTorqueElecID"].ColumnName+ ","+tbNew.Columns["ActBDynamicTorque"].ColumnName+ ","+
                tbNew.Columns["ActMinAirPressureUOM"].ColumnName + "," +
				tbNew.Columns["ActDynamicTorquelbf"].ColumnName+ ","+tbNew.Columns["ActTorqueWithSFlbf"].ColumnName+ ","+
				tbNew.Columns["ActNoOfCylindersID"].ColumnName+ ","+tbNew.Columns["ActYokeTypeID"].ColumnName+ ","+tbNew.Columns["ActBTOReqTorqueWithSF"].ColumnName+ ","+
				tbNew.Columns["ActETOReqTorqueWithSF"].ColumnName+ ","+tbNew.Columns["ActRTOReqTorqueWithSF"].ColumnName+ ","+tbNew.Columns["ActBTCReqTorqueWithSF"].ColumnName+ ","+
				tbNew.Columns["ActETCReqTorqueWithSF"].ColumnName+ ","+tbNew.Columns["ActRTCReqTorqueWithSF"].ColumnName+ ","+tbNew.Columns["ActBTOReqTorqueWithSFlbf"].ColumnName+ ","+
				tbNew.Columns["ActETOReqTorqueWithSFlbf"].ColumnName+ ","+tbNew.Columns["ActRTOReqTorqueWithSFlbf"].ColumnName+ ","+tbNew.Columns["ActBTCReqTorqueWithSFlbf"].ColumnName+ ","+
				tbNew.Columns["ActETCReqTorqueWithSFlbf"].ColumnName+ ","+tbNew.Columns["ActRTCReqTorqueWithSFlbf"].ColumnName+ ","+tbNew.Columns["ActBTOAvailActTorque"].ColumnName+ ","+
				tbNew.Columns["ActETOAvailActTorque"].ColumnName+ ","+tbNew.Columns["ActRTOAvailActTorque"].ColumnName+ ","+tbNew.Columns["ActBTCAvailActTorque"].ColumnName+ ","+
				tbNew.Columns["ActETCAvailActTorque"].ColumnName+ ","+tbNew.Columns["ActRTCAvailActTorque"].ColumnName+ ","+tbNew.Columns["ActBTOSafetyFactor"].ColumnName+ ","+
				tbNew.Columns["ActETOSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActRTOSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActBTCSafetyFactor"].ColumnName+ ","+
				tbNew.Columns["ActETCSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActRTCSafetyFactor"].ColumnName+ ","+tbNew.Columns["ActMast"].ColumnName+ ","+
				tbNew.Columns["ActMastlbf"].ColumnName+ ","+tbNew.Columns["CustomMaxAllowPress"].ColumnName+ ","+
				tbNew.Columns["CustomMinReqPressure"].ColumnName+ ","+tbNew.Columns["CustomFailPosition"].ColumnName+ ","+tbNew.Columns["CustomActOrie"].ColumnName+ ","+
				tbNew.Columns["CustomManualOverride"].ColumnName+ ") VALUES ("+iNewLineIndexId.ToString()+ ",0,"+
				(drAct["ActTypeID"].ToString() != "" ? drAct["ActTypeID"].ToString() : "0") + ",'"+ 
				(drAct["ActAvailAirSupply"].ToString() != "" ? drAct["ActAvailAirSupply"].ToString().Replace("'","''") : "") +"'," +
				(drAct["ActFailPositionID"].ToString() != "" ? drAct["ActFailPositionID"].ToString() : "0") + "," +
				(drAct["ActApplicationFactorID"].ToString() != "" ? drAct["ActApplicationFactorID"].ToString() : "0") + "," + 
				(drAct["ActFrequencyFactorID"].ToString() != "" ? drAct["ActFrequencyFactorID"].ToString() : "0") + "," + 
				(drAct["ActManualOverrideID"].ToString() != "" ? drAct["ActManualOverrideID"].ToString() : "0") + "," + 
				(drAct["ActModelID"].ToString() != "" ? drAct["ActModelID"].ToString() : "0") + "," + 
				(drAct["ActSizeID"].ToString() != "" ? drAct["ActSizeID"].ToString() : "0") + "," + 
				(drAct["ActNoOfSpringID"].ToString() != "" ? drAct["ActNoOfSpringID"].ToString() : "0") + ",'" +
				(drAct["ActTorque"].ToString()!= "" ? drAct["ActTorque"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActTorqueWithSafetyFactor"].ToString() != "" ? drAct["ActTorqueWithSafetyFactor"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActAvailActuatorTorque"].ToString() != "" ? drAct["ActAvailActuatorTorque"].ToString().Replace("'","''") : "") + "','"+
				(drAct["ActSafetyFactor"].ToString() != "" ? drAct["ActSafetyFactor"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActMCUTorque"].ToString() != "" ? drAct["ActMCUTorque"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActSpringStartTorque"].ToString() != "" ? drAct["ActSpringStartTorque"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActSpringEndTorque"].ToString() != "" ? drAct["ActSpringEndTorque"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActPneumaticStartTorque"].ToString() != "" ? drAct["ActPneumaticStartTorque"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActPneumaticEndTorque"].ToString() != "" ? drAct["ActPneumaticEndTorque"].ToString().Replace("'","''") : "") + "'," +
				(drAct["ActUOM"].ToString() != "" ? drAct["ActUOM"].ToString() : "0") + ",'" + 
				(drAct["ActOrderCode"].ToString() != "" ? drAct["ActOrderCode"].ToString().Replace("'","''") : "") + "','"+
				(drAct["ActValveModel"].ToString() != "" ? drAct["ActValveModel"].ToString().Replace("'","''") : "") + "'," + 
				(drAct["ActService"].ToString() != "" ? drAct["ActService"].ToString() : "0") + "," + 
				(drAct["ActSeatMaterial"].ToString() != "" ? drAct["ActSeatMaterial"].ToString() : "0") + "," + 
				(drAct["ActPortType"].ToString() != "" ? drAct["ActPortType"].ToString() : "0") + "," + 
				(drAct["ActValveSize"].ToString() != "" ? drAct["ActValveSize"].ToString() : "0") + ",'" +
				(drAct["ActShutOffPressure"].ToString() != "" ? drAct["ActShutOffPressure"].ToString().Replace("'","''") : "") + "'," + 
				(drAct["ActMCU"].ToString() != "" ? drAct["ActMCU"].ToString() : "0") + ",'" +
				(drAct["CustumActType"].ToString() != "" ? drAct["CustumActType"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumActOperator"].ToString() != "" ? drAct["CustumActOperator"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumActManufacturer"].ToString() != "" ? drAct["CustumActManufacturer"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumActApplicationFactor"].ToString() != "" ? drAct["CustumActApplicationFactor"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumActSize"].ToString() != "" ? drAct["CustumActSize"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumActModel"].ToString() != "" ? drAct["CustumActModel"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustumSpringNo"].ToString() != "" ? drAct["CustumSpringNo"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActMaxAirSupply"].ToString() != "" ? drAct["ActMaxAirSupply"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActTravelStop"].ToString() != "" ? drAct["ActTravelStop"].ToString().Replace("'","''") : "") + "'," +
				(drAct["ActOrientationID"].ToString() != "" ? drAct["ActOrientationID"].ToString() : "0") + ",'"+ 
				(drAct["ActPressureUOM"].ToString() != "" ? drAct["ActPressureUOM"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["ActValveThrust"].ToString() != "" ? drAct["ActValveThrust"].ToString().Replace("'","''") : "") + "'," +
				(drAct["ActSupplyVoltage"].ToString() != "" ? drAct["ActSupplyVoltage"].ToString() : "0") + ",'" + 
				(drAct["CustumSupplyVoltage"].ToString() != "" ? drAct["CustumSupplyVoltage"].ToString().Replace("'","''") : "") + "'," +
				(drAct["ActBCharOfAppID"].ToString() != "" ? drAct["ActBCharOfAppID"].ToString() : "0") + "," + 
				(drAct["ActBAvlTorqueElecID"].ToString() != "" ? drAct["ActBAvlTorqueElecID"].ToString() : "0") + "," + 
				(drAct["ActBDynamicTorque"].ToString() != "" ? drAct["ActBDynamicTorque"].ToString() : "0") + ",'" + 
				(drAct["ActMinAirPressureUOM"].ToString() != "" ? drAct["ActMinAirPressureUOM"].ToString().Replace("'","''") : "") + "', " + 
				(drAct["ActDynamicTorquelbf"].ToString() != "" ? drAct["ActDynamicTorquelbf"].ToString() : "0") + "," + 
				(drAct["ActTorqueWithSFlbf"].ToString() != "" ? drAct["ActTorqueWithSFlbf"].ToString() : "0") + "," +
				(drAct["ActNoOfCylindersID"].ToString() != "" ? drAct["ActNoOfCylindersID"].ToString() : "0") + "," + 
				(drAct["ActYokeTypeID"].ToString() != "" ? drAct["ActYokeTypeID"].ToString() : "0") + "," + 
				(drAct["ActBTOReqTorqueWithSF"].ToString() != "" ? drAct["ActBTOReqTorqueWithSF"].ToString() : "0") + "," +
				(drAct["ActETOReqTorqueWithSF"].ToString() != "" ? drAct["ActETOReqTorqueWithSF"].ToString() : "0") + "," + 
				(drAct["ActRTOReqTorqueWithSF"].ToString() != "" ? drAct["ActRTOReqTorqueWithSF"].ToString() : "0") + "," + 
				(drAct["ActBTCReqTorqueWithSF"].ToString() != "" ? drAct["ActBTCReqTorqueWithSF"].ToString() : "0") + "," +
				(drAct["ActETCReqTorqueWithSF"].ToString() != "" ? drAct["ActETCReqTorqueWithSF"].ToString() : "0") + "," +
				(drAct["ActRTCReqTorqueWithSF"].ToString() != "" ? drAct["ActRTCReqTorqueWithSF"].ToString() : "0") + "," + 
				(drAct["ActBTOReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActBTOReqTorqueWithSFlbf"].ToString() : "0") + "," +
				(drAct["ActETOReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActETOReqTorqueWithSFlbf"].ToString() : "0") + "," + 
				(drAct["ActRTOReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActRTOReqTorqueWithSFlbf"].ToString() : "0") + "," +
				(drAct["ActBTCReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActBTCReqTorqueWithSFlbf"].ToString() : "0") + "," + 
				(drAct["ActETCReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActETCReqTorqueWithSFlbf"].ToString() : "0") + "," +
				(drAct["ActRTCReqTorqueWithSFlbf"].ToString() != "" ? drAct["ActRTCReqTorqueWithSFlbf"].ToString() : "0") + "," + 
				(drAct["ActBTOAvailActTorque"].ToString() != "" ? drAct["ActBTOAvailActTorque"].ToString() : "0") + "," +
				(drAct["ActETOAvailActTorque"].ToString() != "" ? drAct["ActETOAvailActTorque"].ToString() : "0") + "," + 
				(drAct["ActRTOAvailActTorque"].ToString() != "" ? drAct["ActRTOAvailActTorque"].ToString() : "0") + "," + 
				(drAct["ActBTCAvailActTorque"].ToString() != "" ? drAct["ActBTCAvailActTorque"].ToString() : "0") + "," +
				(drAct["ActETCAvailActTorque"].ToString() != "" ? drAct["ActETCAvailActTorque"].ToString() : "0") + "," + 
				(drAct["ActRTCAvailActTorque"].ToString() != "" ? drAct["ActRTCAvailActTorque"].ToString() : "0") + ",'" + 
				(drAct["ActBTOSafetyFactor"].ToString() != "" ? drAct["ActBTOSafetyFactor"].ToString().Replace("'","''") : "") + "','" +
				(drAct["ActETOSafetyFactor"].ToString() != "" ? drAct["ActETOSafetyFactor"].ToString().Replace("'","''") : "") + "','" + 
				(drAct["ActRTOSafetyFactor"].ToString() != "" ? drAct["ActRTOSafetyFactor"].ToString().Replace("'","''") : "") + "','" +
				(drAct["ActBTCSafetyFactor"].ToString() != "" ? drAct["ActBTCSafetyFactor"].ToString().Replace("'","''") : "") + "','" + 
				(drAct["ActETCSafetyFactor"].ToString() != "" ? drAct["ActETCSafetyFactor"].ToString().Replace("'","''") : "") + "','" +
				(drAct["ActRTCSafetyFactor"].ToString() != "" ? drAct["ActRTCSafetyFactor"].ToString().Replace("'","''") : "") + "','" + 
				(drAct["ActMast"].ToString() != "" ? drAct["ActMast"].ToString().Replace("'","''") : "") + "'," +
				(drAct["ActMastlbf"].ToString() != "" ? drAct["ActMastlbf"].ToString() : "0") + ",'" +
				(drAct["CustomMaxAllowPress"].ToString() != "" ? drAct["CustomMaxAllowPress"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustomMinReqPressure"].ToString() != "" ? drAct["CustomMinReqPressure"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustomFailPosition"].ToString() != "" ? drAct["CustomFailPosition"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustomActOrie"].ToString() != "" ? drAct["CustomActOrie"].ToString().Replace("'","''") : "") + "','"+ 
				(drAct["CustomManualOverride"].ToString() != "" ? drAct["CustomManualOverride"].ToString().Replace("'","''") : "") + "' )";
			sQuery = sInsert;
			// -1 from ExecuteQuery ends the load with false.
			if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) == -1)
				return false;
			}
          return true;
		}

        /// <summary>
        /// Returns false at the first listed column whose text is non-empty and is neither an
        /// invariant-culture number nor True or False. Empty text passes because the inserts supply
        /// defaults. 12.5 and 1e3 pass, 1,5 fails, and a column missing from the row throws.
        /// </summary>
        private static bool IsNumericFields(DataRow dr, params string[] sColumns)
        {
            foreach (string sCol in sColumns)
            {
                string sValue = dr[sCol].ToString();
                double dValue;
                bool bValue;
                // Booleans pass because some flag columns hold True or False text and are written
                // into the SQL as literals.
                if (sValue != "" && !double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) && !bool.TryParse(sValue, out bValue))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up one value in the input database: selects sreturnValue from sTablename where
        /// coloumnname equals p, with quotes in p doubled and a null p treated as empty. The first
        /// value is returned as an object.
        /// </summary>
        public object getSizeId(string sTablename, string coloumnname, string sreturnValue, string p)
        {
            string sQuery = "Select " + sreturnValue + " from " + sTablename + " Where " + coloumnname + "='" + (p ?? "").Replace("'", "''") + "' ";
            object Returnval = objclsCommon.GetQueryValue(sQuery, objclmelvoLinVeriables.sInputConnString);
            // A value that is not a display text but already an id, as the XML export writes it, is kept.
            int iId;
            if ((Returnval == null || Returnval == DBNull.Value) && int.TryParse(p, out iId)) return iId;
            return Returnval;
        }

		/// <summary>
		/// Fills defaults for empty flag, type and unit columns across the whole file table, then
		/// inserts the item's service-condition rows under the new id. Empty numeric fields become
		/// null here rather than 0. Returns false on a non-numeric field, or when an insert does
		/// not affect exactly one row.
		/// </summary>
		bool LoadSERVICECONDITION(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLineIndexId)
		{
			// Each default block runs only when the file has that column. The empty test also
			// catches DBNull, whose text is empty.
			if(tbNew.Columns.Contains("IsNISTFluidChecked"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["IsNISTFluidChecked"].ToString()))
					{
						// Defaults are written as text: False and true pass IsNumericFields as
						// booleans, and the fixed ids as numbers.
						dr["IsNISTFluidChecked"]="False";
					}
				}
			}
			if(tbNew.Columns.Contains("IsPulpChecked"))
			{
				foreach(DataRow dr1 in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr1["IsPulpChecked"].ToString()))
					{
						dr1["IsPulpChecked"]="False";
					}
				}
			}
			// PulpTypeID, ConsistencyID and the two fluid-name ids get fixed numeric defaults,
			// TotalFlowrateUOM gets gpm, and IsCvKv gets true.
			if(tbNew.Columns.Contains("PulpTypeID"))
			{
				foreach(DataRow dr1 in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr1["PulpTypeID"].ToString()))
					{
                        dr1["PulpTypeID"] = "1";
					}
				}
			}
			if(tbNew.Columns.Contains("ConsistencyID"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["ConsistencyID"].ToString()))
					{
						dr["ConsistencyID"]="102";
					}
				}
			}
			if(tbNew.Columns.Contains("IsCvKv"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["IsCvKv"].ToString()))
					{
						dr["IsCvKv"]="true";
					}
				}
			}
			
			if(tbNew.Columns.Contains("TotalFlowrateUOM"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["TotalFlowrateUOM"].ToString()))
					{
						dr["TotalFlowrateUOM"]="gpm";
					}
				}
			}
			if(tbNew.Columns.Contains("TotalFlowrateFluidNameID"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["TotalFlowrateFluidNameID"].ToString()))
					{
						dr["TotalFlowrateFluidNameID"]="38";
					}
				}
			}
			if(tbNew.Columns.Contains("TwoPhaseGasFluidNameID"))
			{
				foreach(DataRow dr in tbNew.Rows)
				{
					if(string.IsNullOrEmpty(dr["TwoPhaseGasFluidNameID"].ToString()))
					{
						dr["TwoPhaseGasFluidNameID"]="1";
					}
				}
			}
			DataRow[] drSelRows;
			

			string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
			drSelRows = tbNew.Select(sCondition);
			foreach(DataRow drSc in drSelRows)
			{	
				if(iResGuid==0)
					iNewLineId =  iNewLid;

				// Every column spliced unquoted below is checked first, including the boolean
				// columns defaulted above.
				if(!IsNumericFields(drSc, "ApplicationID", "FluidTypeID", "FluidNameID", "IsServiceConditionChecked", "CustomPipeInSize", "CustomPipeOutSize",
					"PipeInOD", "PipeOutOD", "PipeInWallThickness", "PipeOutWallThickness", "DesignPress", "ShutOffPress", "MinDesgnTemp", "MaxDesignTemp",
					"FlowRateSC1", "FlowRateSC2", "FlowRateSC3", "FlowRateSC4", "FlowRateSC5",
					"InletPressSC1", "InletPressSC2", "InletPressSC3", "InletPressSC4", "InletPressSC5",
					"OutletPressSC1", "OutletPressSC2", "OutletPressSC3", "OutletPressSC4", "OutletPressSC5",
					"PressDropSC1", "PressDropSC2", "PressDropSC3", "PressDropSC4", "PressDropSC5",
					"TempSC1", "TempSC2", "TempSC3", "TempSC4", "TempSC5",
					"MolecularWeightSC1", "MolecularWeightSC2", "MolecularWeightSC3", "MolecularWeightSC4", "MolecularWeightSC5",
					"VapourPressSC1", "VapourPressSC2", "VapourPressSC3", "VapourPressSC4", "VapourPressSC5",
					"ViscositySC1", "ViscositySC2", "ViscositySC3", "ViscositySC4", "ViscositySC5",
					"LiquidGFSC1", "LiquidGFSC2", "LiquidGFSC3", "LiquidGFSC4", "LiquidGFSC5",
					"CriticalPressSC1", "CriticalPressSC2", "CriticalPressSC3", "CriticalPressSC4", "CriticalPressSC5",
					"CompressFactor1", "CompressFactor2", "CompressFactor3", "CompressFactor4", "CompressFactor5",
					"SpHeatRatio1", "SpHeatRatio2", "SpHeatRatio3", "SpHeatRatio4", "SpHeatRatio5",
					"MaxNoiseLevel", "MaxOpening", "MinOpening", "IsOpeningPercent",
					"ChokeDrop1", "ChokeDrop2", "ChokeDrop3", "ChokeDrop4", "ChokeDrop5",
					"InletVelocity1", "InletVelocity2", "InletVelocity3", "InletVelocity4", "InletVelocity5",
					"Fd1", "Fd2", "Fd3", "Fd4", "Fd5", "Flp1", "Flp2", "Flp3", "Flp4", "Flp5",
					"Fp1", "Fp2", "Fp3", "Fp4", "Fp5", "Ff1", "Ff2", "Ff3", "Ff4", "Ff5",
					"Kc1", "Kc2", "Kc3", "Kc4", "Kc5", "Y1", "Y2", "Y3", "Y4", "Y5",
					"Xtp1", "Xtp2", "Xtp3", "Xtp4", "Xtp5", "Xt1", "Xt2", "Xt3", "Xt4", "Xt5",
					"Mach1", "Mach2", "Mach3", "Mach4", "Mach5",
					"DpCavitation1", "DpCavitation2", "DpCavitation3", "DpCavitation4", "DpCavitation5",
					"IsCustomFl", "CriticalPressure", "GasProperty", "IsNISTFluidChecked", "IsPulpChecked", "PulpTypeID", "ConsistencyID", "IsCvKv",
					"TotalFlowrateSC1", "TotalFlowrateSC2", "TotalFlowrateSC3", "TotalFlowrateSC4", "TotalFlowrateSC5",
					"TotalFlowrateFluidNameID", "TwoPhaseGasFluidNameID"))
					return false;
					
				// Numbers are spliced unquoted, with null for empty ones. Unit and text fields are
				// quoted with doubled quotes. The boolean columns filled in above are spliced as
				// True or False literals.
				sInsert = " INSERT INTO SERVICECONDITION ("+tbNew.Columns["LineItemID"].ColumnName+ ","+tbNew.Columns["Revision"].ColumnName+ ","+tbNew.Columns["ApplicationID"].ColumnName+ ","+
					tbNew.Columns["FluidTypeID"].ColumnName+ ","+tbNew.Columns["FluidNameID"].ColumnName+ ","+tbNew.Columns["OtherFluidName"].ColumnName+ ","+
					tbNew.Columns["OtherApplicationName"].ColumnName+ ","+tbNew.Columns["IsServiceConditionChecked"].ColumnName+ ","+tbNew.Columns["PipeInSizeID"].ColumnName+ ","+
					tbNew.Columns["PipeOutSizeID"].ColumnName+ ","+tbNew.Columns["CustomPipeInSize"].ColumnName+ ","+tbNew.Columns["CustomPipeOutSize"].ColumnName+ ","+
					tbNew.Columns["PipeSizeuom"].ColumnName+ ","+tbNew.Columns["PipeInschID"].ColumnName+ ","+tbNew.Columns["PipeOutschID"].ColumnName+ ","+
					tbNew.Columns["CustomPipeInsch"].ColumnName+ ","+tbNew.Columns["CustomPipeOutsch"].ColumnName+ ","+tbNew.Columns["PipeInOD"].ColumnName+ ","+
					tbNew.Columns["PipeOutOD"].ColumnName+ ","+tbNew.Columns["PipeInWallThickness"].ColumnName+ ","+tbNew.Columns["PipeOutWallThickness"].ColumnName+ ","+
					tbNew.Columns["PipeODWalluom"].ColumnName+ ","+tbNew.Columns["DesignPress"].ColumnName+ ","+tbNew.Columns["ShutOffPress"].ColumnName+ ","+
					tbNew.Columns["MinDesgnTemp"].ColumnName+ ","+tbNew.Columns["MaxDesignTemp"].ColumnName+ ","+tbNew.Columns["TempUOM"].ColumnName+ ","+
					tbNew.Columns["PressUOM"].ColumnName+ ","+tbNew.Columns["FlowRateUom"].ColumnName+ ","+tbNew.Columns["FlowRateSC1"].ColumnName+ ","+
					tbNew.Columns["FlowRateSC2"].ColumnName+ ","+tbNew.Columns["FlowRateSC3"].ColumnName+ ","+tbNew.Columns["FlowRateSC4"].ColumnName+ ","+
					tbNew.Columns["FlowRateSC5"].ColumnName+ ","+tbNew.Columns["InletPressSC1"].ColumnName+ ","+tbNew.Columns["InletPressSC2"].ColumnName+ ","+
					tbNew.Columns["InletPressSC3"].ColumnName+ ","+tbNew.Columns["InletPressSC4"].ColumnName+ ","+tbNew.Columns["InletPressSC5"].ColumnName+ ","+
					tbNew.Columns["OutletPressSC1"].ColumnName+ ","+tbNew.Columns["OutletPressSC2"].ColumnName+ ","+tbNew.Columns["OutletPressSC3"].ColumnName+ ","+
					tbNew.Columns["OutletPressSC4"].ColumnName+ ","+tbNew.Columns["OutletPressSC5"].ColumnName+ ","+tbNew.Columns["PressDropSC1"].ColumnName+ ","+
					tbNew.Columns["PressDropSC2"].ColumnName+ ","+tbNew.Columns["PressDropSC3"].ColumnName+ ","+tbNew.Columns["PressDropSC4"].ColumnName+ ","+
					tbNew.Columns["PressDropSC5"].ColumnName+ ","+tbNew.Columns["TempSC1"].ColumnName+ ","+tbNew.Columns["TempSC2"].ColumnName+ ","+
					tbNew.Columns["TempSC3"].ColumnName+ ","+tbNew.Columns["TempSC4"].ColumnName+ ","+tbNew.Columns["TempSC5"].ColumnName+ ","+
					tbNew.Columns["MolecularWeightSC1"].ColumnName+ ","+tbNew.Columns["MolecularWeightSC2"].ColumnName+ ","+tbNew.Columns["MolecularWeightSC3"].ColumnName+ ","+
					tbNew.Columns["MolecularWeightSC4"].ColumnName+ ","+tbNew.Columns["MolecularWeightSC5"].ColumnName+ ","+tbNew.Columns["VapourPressSC1"].ColumnName+ ","+
					tbNew.Columns["VapourPressSC2"].ColumnName+ ","+tbNew.Columns["VapourPressSC3"].ColumnName+ ","+tbNew.Columns["VapourPressSC4"].ColumnName+ ","+
					tbNew.Columns["VapourPressSC5"].ColumnName+ ","+tbNew.Columns["ViscositySC1"].ColumnName+ ","+tbNew.Columns["ViscositySC2"].ColumnName+ ","+
					tbNew.Columns["ViscositySC3"].ColumnName+ ","+tbNew.Columns["ViscositySC4"].ColumnName+ ","+tbNew.Columns["ViscositySC5"].ColumnName+ ","+
					tbNew.Columns["ViscosityUOM"].ColumnName+ ","+tbNew.Columns["LiquidGFSC1"].ColumnName+ ","+tbNew.Columns["LiquidGFSC2"].ColumnName+ ","+
					tbNew.Columns["LiquidGFSC3"].ColumnName+ ","+tbNew.Columns["LiquidGFSC4"].ColumnName+ ","+tbNew.Columns["LiquidGFSC5"].ColumnName+ ","+
					tbNew.Columns["CriticalPressSC1"].ColumnName+ ","+tbNew.Columns["CriticalPressSC2"].ColumnName+ ","+tbNew.Columns["CriticalPressSC3"].ColumnName+ ","+
					tbNew.Columns["CriticalPressSC4"].ColumnName+ ","+tbNew.Columns["CriticalPressSC5"].ColumnName+ ","+tbNew.Columns["CompressFactor1"].ColumnName+ ","+
					tbNew.Columns["CompressFactor2"].ColumnName+ ","+tbNew.Columns["CompressFactor3"].ColumnName+ ","+tbNew.Columns["CompressFactor4"].ColumnName+ ","+
					tbNew.Columns["CompressFactor5"].ColumnName+ ","+tbNew.Columns["SpHeatRatio1"].ColumnName+ ","+tbNew.Columns["SpHeatRatio2"].ColumnName+ ","+
					tbNew.Columns["SpHeatRatio3"].ColumnName+ ","+tbNew.Columns["SpHeatRatio4"].ColumnName+ ","+tbNew.Columns["SpHeatRatio5"].ColumnName+ ","+
					tbNew.Columns["UnCorrectCVSC1"].ColumnName+ ","+tbNew.Columns["UnCorrectCVSC2"].ColumnName+ ","+tbNew.Columns["UnCorrectCVSC3"].ColumnName+ ","+
					tbNew.Columns["UnCorrectCVSC4"].ColumnName+ ","+tbNew.Columns["UnCorrectCVSC5"].ColumnName+ ","+tbNew.Columns["XTSC1"].ColumnName+ ","+
					tbNew.Columns["XTSC2"].ColumnName+ ","+tbNew.Columns["XTSC3"].ColumnName+ ","+tbNew.Columns["XTSC4"].ColumnName+ ","+
					tbNew.Columns["XTSC5"].ColumnName+ ","+tbNew.Columns["FLSC1"].ColumnName+ ","+tbNew.Columns["FLSC2"].ColumnName+ ","+
					tbNew.Columns["FLSC3"].ColumnName+ ","+tbNew.Columns["FLSC4"].ColumnName+ ","+tbNew.Columns["FLSC5"].ColumnName+ ","+
					tbNew.Columns["OutletVelocitySC1"].ColumnName+ ","+tbNew.Columns["OutletVelocitySC2"].ColumnName+ ","+tbNew.Columns["OutletVelocitySC3"].ColumnName+ ","+
					tbNew.Columns["OutletVelocitySC4"].ColumnName+ ","+tbNew.Columns["OutletVelocitySC5"].ColumnName+ ","+tbNew.Columns["SPLNoiseSC1"].ColumnName+ ","+
					tbNew.Columns["SPLNoiseSC2"].ColumnName+ ","+tbNew.Columns["SPLNoiseSC3"].ColumnName+ ","+tbNew.Columns["SPLNoiseSC4"].ColumnName+ ","+
					tbNew.Columns["SPLNoiseSC5"].ColumnName+ ","+tbNew.Columns["TravelSC1"].ColumnName+ ","+tbNew.Columns["TravelSC2"].ColumnName+ ","+
					tbNew.Columns["TravelSC3"].ColumnName+ ","+tbNew.Columns["TravelSC4"].ColumnName+ ","+tbNew.Columns["TravelSC5"].ColumnName+ ","+
					tbNew.Columns["RatedCV1"].ColumnName+ ","+tbNew.Columns["RatedCV2"].ColumnName+ ","+tbNew.Columns["RatedCV3"].ColumnName+ ","+
					tbNew.Columns["RatedCV4"].ColumnName+ ","+tbNew.Columns["RatedCV5"].ColumnName+ ","+tbNew.Columns["CalculationType"].ColumnName+ ","+
					tbNew.Columns["MaxNoiseLevel"].ColumnName+ ","+tbNew.Columns["MaxOpening"].ColumnName+ ","+tbNew.Columns["MinOpening"].ColumnName+ ","+
					tbNew.Columns["IsOpeningPercent"].ColumnName+ ","+tbNew.Columns["SC1"].ColumnName+ ","+tbNew.Columns["SC2"].ColumnName+ ","+
					tbNew.Columns["SC3"].ColumnName+ ","+tbNew.Columns["SC4"].ColumnName+ ","+tbNew.Columns["SC5"].ColumnName+ ","+
					tbNew.Columns["Warnings1"].ColumnName+ ","+tbNew.Columns["Warnings2"].ColumnName+ ","+tbNew.Columns["Warnings3"].ColumnName+ ","+
					tbNew.Columns["Warnings4"].ColumnName+ ","+tbNew.Columns["Warnings5"].ColumnName+ ","+tbNew.Columns["ChokeDrop1"].ColumnName+ ","+
					tbNew.Columns["ChokeDrop2"].ColumnName+ ","+tbNew.Columns["ChokeDrop3"].ColumnName+ ","+tbNew.Columns["ChokeDrop4"].ColumnName+ ","+
					tbNew.Columns["ChokeDrop5"].ColumnName+ ","+tbNew.Columns["InletVelocity1"].ColumnName+ ","+tbNew.Columns["InletVelocity2"].ColumnName+ ","+
					tbNew.Columns["InletVelocity3"].ColumnName+ ","+tbNew.Columns["InletVelocity4"].ColumnName+ ","+tbNew.Columns["InletVelocity5"].ColumnName+ ","+
					tbNew.Columns["Fd1"].ColumnName+ ","+tbNew.Columns["Fd2"].ColumnName+ ","+tbNew.Columns["Fd3"].ColumnName+ ","+
					tbNew.Columns["Fd4"].ColumnName+ ","+tbNew.Columns["Fd5"].ColumnName+ ","+tbNew.Columns["Flp1"].ColumnName+ ","+
					tbNew.Columns["Flp2"].ColumnName+ ","+tbNew.Columns["Flp3"].ColumnName+ ","+tbNew.Columns["Flp4"].ColumnName+ ","+
					tbNew.Columns["Flp5"].ColumnName+ ","+tbNew.Columns["Fp1"].ColumnName+ ","+tbNew.Columns["Fp2"].ColumnName+ ","+
					tbNew.Columns["Fp3"].ColumnName+ ","+tbNew.Columns["Fp4"].ColumnName+ ","+tbNew.Columns["Fp5"].ColumnName+ ","+
					tbNew.Columns["Ff1"].ColumnName+ ","+tbNew.Columns["Ff2"].ColumnName+ ","+tbNew.Columns["Ff3"].ColumnName+ ","+
					tbNew.Columns["Ff4"].ColumnName+ ","+tbNew.Columns["Ff5"].ColumnName+ ","+tbNew.Columns["Kc1"].ColumnName+ ","+
					tbNew.Columns["Kc2"].ColumnName+ ","+tbNew.Columns["Kc3"].ColumnName+ ","+tbNew.Columns["Kc4"].ColumnName+ ","+
					tbNew.Columns["Kc5"].ColumnName+ ","+tbNew.Columns["Y1"].ColumnName+ ","+tbNew.Columns["Y2"].ColumnName+ ","+
					tbNew.Columns["Y3"].ColumnName+ ","+tbNew.Columns["Y4"].ColumnName+ ","+tbNew.Columns["Y5"].ColumnName+ ","+
					tbNew.Columns["Xtp1"].ColumnName+ ","+tbNew.Columns["Xtp2"].ColumnName+ ","+tbNew.Columns["Xtp3"].ColumnName+ ","+
					tbNew.Columns["Xtp4"].ColumnName+ ","+tbNew.Columns["Xtp5"].ColumnName+ ","+tbNew.Columns["Xt1"].ColumnName+ ","+
					tbNew.Columns["Xt2"].ColumnName+ ","+tbNew.Columns["Xt3"].ColumnName+ ","+tbNew.Columns["Xt4"].ColumnName+ ","+
					tbNew.Columns["Xt5"].ColumnName+ ","+tbNew.Columns["Mach1"].ColumnName+ ","+tbNew.Columns["Mach2"].ColumnName+ ","+
					tbNew.Columns["Mach3"].ColumnName+ ","+tbNew.Columns["Mach4"].ColumnName+ ","+tbNew.Columns["Mach5"].ColumnName+ ","+
					tbNew.Columns["DpCavitation1"].ColumnName+ ","+tbNew.Columns["DpCavitation2"].ColumnName+ ","+tbNew.Columns["DpCavitation3"].ColumnName+ ","+
					tbNew.Columns["DpCavitation4"].ColumnName+ ","+tbNew.Columns["DpCavitation5"].ColumnName+ ","+tbNew.Columns["IsCustomFl"].ColumnName+ ","+
					tbNew.Columns["VapourPressureUnit"].ColumnName+ ","+tbNew.Columns["OutletVelocityUnit"].ColumnName+ ","+tbNew.Columns["CriticalPressure"].ColumnName+ ","+
					tbNew.Columns["CriticalPressureUnit"].ColumnName+ ","+tbNew.Columns["InletPressUom"].ColumnName+ ","+tbNew.Columns["OutletPressUom"].ColumnName+ ","+
					tbNew.Columns["DifferentialPressUom"].ColumnName+ ","+tbNew.Columns["InletTempUom"].ColumnName+ ","+tbNew.Columns["GasProperty"].ColumnName+ ","+
					tbNew.Columns["densityuom"].ColumnName+ ","+tbNew.Columns["BodyVelocity1"].ColumnName+ ","+tbNew.Columns["BodyVelocity2"].ColumnName+ ","+
					tbNew.Columns["BodyVelocity3"].ColumnName+ ","+tbNew.Columns["BodyVelocity4"].ColumnName+ ","+tbNew.Columns["BodyVelocity5"].ColumnName+ ","+
					tbNew.Columns["IsNISTFluidChecked"].ColumnName+ ","+tbNew.Columns["IsPulpChecked"].ColumnName+ ","+tbNew.Columns["PulpTypeID"].ColumnName+ ","+
					tbNew.Columns["ConsistencyID"].ColumnName+ ","+tbNew.Columns["IsCvKv"].ColumnName+ ","+tbNew.Columns["TotalFlowrateSC1"].ColumnName+ ","+
					tbNew.Columns["TotalFlowrateSC2"].ColumnName+ ","+tbNew.Columns["TotalFlowrateSC3"].ColumnName+ ","+tbNew.Columns["TotalFlowrateSC4"].ColumnName+ ","+
					tbNew.Columns["TotalFlowrateSC5"].ColumnName+ ","+tbNew.Columns["TotalFlowrateUOM"].ColumnName+ ","+tbNew.Columns["TotalFlowrateFluidNameID"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseGasFluidNameID"].ColumnName+ ","+tbNew.Columns["TwoPhaseCVForLiq"].ColumnName+ ","+tbNew.Columns["TwoPhaseCVForGas"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseFlowCoff"].ColumnName+ ","+tbNew.Columns["TwoPhaseValDpPressRatio"].ColumnName+ ","+tbNew.Columns["TwoPhaseGasChokedFlowPressDrop"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseLiqChokedFlowPressDrop"].ColumnName+ ","+tbNew.Columns["TwoPhaseLiqCrictPressDropRatioFact"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseCorreFactor"].ColumnName+ ","+tbNew.Columns["TwoPhaseOutLetPress"].ColumnName+ ","+tbNew.Columns["TwoPhaseGasVolumetricFlowRate"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseActGasPhaseFlowInletVal"].ColumnName+ ","+tbNew.Columns["TwoPhaseGasVolumeRatio"].ColumnName+ ","+tbNew.Columns["TwoPhaseLiqMassFlowRate"].ColumnName+ ","+
					tbNew.Columns["TwoPhaseXsizingGas"].ColumnName + ") values "+
					"("+iNewLineIndexId.ToString()+ ",0,"+
					( drSc["ApplicationID"].ToString()!= "" ? drSc["ApplicationID"].ToString() : "null") + "," + 
					( drSc["FluidTypeID"].ToString()!= "" ? drSc["FluidTypeID"].ToString() : "null") + "," + 
					( drSc["FluidNameID"].ToString()!= "" ? drSc["FluidNameID"].ToString() : "null") + ",'" + 
					( drSc["OtherFluidName"].ToString()!= "" ? drSc["OtherFluidName"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["OtherApplicationName"].ToString()!= "" ? drSc["OtherApplicationName"].ToString().Replace("'","''") : "") + "'," +
					( drSc["IsServiceConditionChecked"].ToString()!= "" ? drSc["IsServiceConditionChecked"].ToString() : "") + ",'" + 
					( drSc["PipeInSizeID"].ToString()!= "" ? drSc["PipeInSizeID"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["PipeOutSizeID"].ToString()!= "" ? drSc["PipeOutSizeID"].ToString().Replace("'","''") : "") + "'," +
					( drSc["CustomPipeInSize"].ToString()!= "" ? drSc["CustomPipeInSize"].ToString() : "null") + "," + 
					( drSc["CustomPipeOutSize"].ToString()!= "" ? drSc["CustomPipeOutSize"].ToString() : "null") + ",'" +
					( drSc["PipeSizeuom"].ToString()!= "" ? drSc["PipeSizeuom"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["PipeInschID"].ToString()!= "" ? drSc["PipeInschID"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["PipeOutschID"].ToString()!= "" ? drSc["PipeOutschID"].ToString().Replace("'","''") : "") + "','" +
					( drSc["CustomPipeInsch"].ToString()!= "" ? drSc["CustomPipeInsch"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["CustomPipeOutsch"].ToString()!= "" ? drSc["CustomPipeOutsch"].ToString().Replace("'","''") : "") + "'," +
					( drSc["PipeInOD"].ToString()!= "" ? drSc["PipeInOD"].ToString() : "null") + "," + 
					( drSc["PipeOutOD"].ToString()!= "" ? drSc["PipeOutOD"].ToString() : "null") + "," +
					( drSc["PipeInWallThickness"].ToString()!= "" ? drSc["PipeInWallThickness"].ToString() : "null") + "," + 
					( drSc["PipeOutWallThickness"].ToString()!= "" ? drSc["PipeOutWallThickness"].ToString() : "null") + ",'" +
					( drSc["PipeODWalluom"].ToString()!= "" ? drSc["PipeODWalluom"].ToString().Replace("'","''") : "") + "'," + 
					( drSc["DesignPress"].ToString()!= "" ? drSc["DesignPress"].ToString() : "null") + "," + 
					( drSc["ShutOffPress"].ToString()!= "" ? drSc["ShutOffPress"].ToString() : "null") + "," + 
					( drSc["MinDesgnTemp"].ToString()!= "" ? drSc["MinDesgnTemp"].ToString() : "null") + "," +
					( drSc["MaxDesignTemp"].ToString()!= "" ? drSc["MaxDesignTemp"].ToString() : "null") + ",'" + 
					( drSc["TempUOM"].ToString()!= "" ? drSc["TempUOM"].ToString().Replace("'","''") : "") + "','" +
					( drSc["PressUOM"].ToString()!= "" ? drSc["PressUOM"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["FlowRateUom"].ToString()!= "" ? drSc["FlowRateUom"].ToString().Replace("'","''") : "") + "'," + 
					( drSc["FlowRateSC1"].ToString()!= "" ? drSc["FlowRateSC1"].ToString() : "null") + "," + 
					( drSc["FlowRateSC2"].ToString()!= "" ? drSc["FlowRateSC2"].ToString() : "null") + "," + 
					( drSc["FlowRateSC3"].ToString()!= "" ? drSc["FlowRateSC3"].ToString() : "null") + "," +
					( drSc["FlowRateSC4"].ToString()!= "" ? drSc["FlowRateSC4"].ToString() : "null") + "," + 
					( drSc["FlowRateSC5"].ToString()!= "" ? drSc["FlowRateSC5"].ToString() : "null") + "," + 
					( drSc["InletPressSC1"].ToString()!= "" ? drSc["InletPressSC1"].ToString() : "null") + "," + 
					( drSc["InletPressSC2"].ToString()!= "" ? drSc["InletPressSC2"].ToString() : "null") + "," +
					( drSc["InletPressSC3"].ToString()!= "" ? drSc["InletPressSC3"].ToString() : "null") + "," + 
					( drSc["InletPressSC4"].ToString()!= "" ? drSc["InletPressSC4"].ToString() : "null") + "," + 
					( drSc["InletPressSC5"].ToString()!= "" ? drSc["InletPressSC5"].ToString() : "null") + "," + 
					( drSc["OutletPressSC1"].ToString()!= "" ? drSc["OutletPressSC1"].ToString() : "null") + "," +
					( drSc["OutletPressSC2"].ToString()!= "" ? drSc["OutletPressSC2"].ToString() : "null") + "," + 
					( drSc["OutletPressSC3"].ToString()!= "" ? drSc["OutletPressSC3"].ToString() : "null") + "," + 
					( drSc["OutletPressSC4"].ToString()!= "" ? drSc["OutletPressSC4"].ToString() : "null") + "," + 
					( drSc["OutletPressSC5"].ToString()!= "" ? drSc["OutletPressSC5"].ToString() : "null") + "," +
					( drSc["PressDropSC1"].ToString()!= "" ? drSc["PressDropSC1"].ToString() : "null") + "," + 
					( drSc["PressDropSC2"].ToString()!= "" ? drSc["PressDropSC2"].ToString() : "null") + "," + 
					( drSc["PressDropSC3"].ToString()!= "" ? drSc["PressDropSC3"].ToString() : "null") + "," + 
					( drSc["PressDropSC4"].ToString()!= "" ? drSc["PressDropSC4"].ToString() : "null") + "," +
					( drSc["PressDropSC5"].ToString()!= "" ? drSc["PressDropSC5"].ToString() : "null") + "," + 
					( drSc["TempSC1"].ToString()!= "" ? drSc["TempSC1"].ToString() : "null") + "," + 
					( drSc["TempSC2"].ToString()!= "" ? drSc["TempSC2"].ToString() : "null") + "," +
					( drSc["TempSC3"].ToString()!= "" ? drSc["TempSC3"].ToString() : "null") + "," + 
					( drSc["TempSC4"].ToString()!= "" ? drSc["TempSC4"].ToString() : "null") + "," + 
					( drSc["TempSC5"].ToString()!= "" ? drSc["TempSC5"].ToString() : "null") + "," +
					( drSc["MolecularWeightSC1"].ToString()!= "" ? drSc["MolecularWeightSC1"].ToString() : "null") + "," + 
					( drSc["MolecularWeightSC2"].ToString()!= "" ? drSc["MolecularWeightSC2"].ToString() : "null") + "," + 
					( drSc["MolecularWeightSC3"].ToString()!= "" ? drSc["MolecularWeightSC3"].ToString() : "null") + "," +
					( drSc["MolecularWeightSC4"].ToString()!= "" ? drSc["MolecularWeightSC4"].ToString() : "null") + "," + 
					( drSc["MolecularWeightSC5"].ToString()!= "" ? drSc["MolecularWeightSC5"].ToString() : "null") + "," + 
					( drSc["VapourPressSC1"].ToString()!= "" ? drSc["VapourPressSC1"].ToString() : "null") + "," + 
					( drSc["VapourPressSC2"].ToString()!= "" ? drSc["VapourPressSC2"].ToString() : "null") + "," +
					( drSc["VapourPressSC3"].ToString()!= "" ? drSc["VapourPressSC3"].ToString() : "null") + "," + 
					( drSc["VapourPressSC4"].ToString()!= "" ? drSc["VapourPressSC4"].ToString() : "null") + "," + 
					( drSc["VapourPressSC5"].ToString()!= "" ? drSc["VapourPressSC5"].ToString() : "null") + "," + 
					( drSc["ViscositySC1"].ToString()!= "" ? drSc["ViscositySC1"].ToString() : "null") + "," +
					( drSc["ViscositySC2"].ToString()!= "" ? drSc["ViscositySC2"].ToString() : "null") + "," + 
					( drSc["ViscositySC3"].ToString()!= "" ? drSc["ViscositySC3"].ToString() : "null") + "," + 
					( drSc["ViscositySC4"].ToString()!= "" ? drSc["ViscositySC4"].ToString() : "null") + "," +
					( drSc["ViscositySC5"].ToString()!= "" ? drSc["ViscositySC5"].ToString() : "null") + ",'" + 
					( drSc["ViscosityUOM"].ToString()!= "" ? drSc["ViscosityUOM"].ToString().Replace("'","''") : "") + "'," +
					( drSc["LiquidGFSC1"].ToString()!= "" ? drSc["LiquidGFSC1"].ToString() : "null") + "," + 
					( drSc["LiquidGFSC2"].ToString()!= "" ? drSc["LiquidGFSC2"].ToString() : "null") + "," + 
					( drSc["LiquidGFSC3"].ToString()!= "" ? drSc["LiquidGFSC3"].ToString() : "null") + "," +
					( drSc["LiquidGFSC4"].ToString()!= "" ? drSc["LiquidGFSC4"].ToString() : "null") + "," +
					( drSc["LiquidGFSC5"].ToString()!= "" ? drSc["LiquidGFSC5"].ToString() : "null") + "," + 
					( drSc["CriticalPressSC1"].ToString()!= "" ? drSc["CriticalPressSC1"].ToString() : "null") + "," + 
					( drSc["CriticalPressSC2"].ToString()!= "" ? drSc["CriticalPressSC2"].ToString() : "null") + "," + 
					( drSc["CriticalPressSC3"].ToString()!= "" ? drSc["CriticalPressSC3"].ToString() : "null") + "," + 
					( drSc["CriticalPressSC4"].ToString()!= "" ? drSc["CriticalPressSC4"].ToString() : "null") + "," +
					( drSc["CriticalPressSC5"].ToString()!= "" ? drSc["CriticalPressSC5"].ToString() : "null") + "," +
					( drSc["CompressFactor1"].ToString()!= "" ? drSc["CompressFactor1"].ToString() : "null") + "," + 
					( drSc["CompressFactor2"].ToString()!= "" ? drSc["CompressFactor2"].ToString() : "null") + "," + 
					( drSc["CompressFactor3"].ToString()!= "" ? drSc["CompressFactor3"].ToString() : "null") + "," +
					( drSc["CompressFactor4"].ToString()!= "" ? drSc["CompressFactor4"].ToString() : "null") + "," + 
					( drSc["CompressFactor5"].ToString()!= "" ? drSc["CompressFactor5"].ToString() : "null") + "," +
					( drSc["SpHeatRatio1"].ToString()!= "" ? drSc["SpHeatRatio1"].ToString() : "null") + "," +
					( drSc["SpHeatRatio2"].ToString()!= "" ? drSc["SpHeatRatio2"].ToString() : "null") + "," + 
					( drSc["SpHeatRatio3"].ToString()!= "" ? drSc["SpHeatRatio3"].ToString() : "null") + "," +
					( drSc["SpHeatRatio4"].ToString()!= "" ? drSc["SpHeatRatio4"].ToString() : "null") + "," + 
					( drSc["SpHeatRatio5"].ToString()!= "" ? drSc["SpHeatRatio5"].ToString() : "null") + ",'" + 
					( drSc["UnCorrectCVSC1"].ToString()!= "" ? drSc["UnCorrectCVSC1"].ToString().Replace("'","''"): "") + "','" + 
					( drSc["UnCorrectCVSC2"].ToString()!= "" ? drSc["UnCorrectCVSC2"].ToString().Replace("'","''"): "") + "','" +
					( drSc["UnCorrectCVSC3"].ToString()!= "" ? drSc["UnCorrectCVSC3"].ToString().Replace("'","''"): "") +  "','" +
					( drSc["UnCorrectCVSC4"].ToString()!= "" ? drSc["UnCorrectCVSC4"].ToString().Replace("'","''"): "") + "','" + 
					( drSc["UnCorrectCVSC5"].ToString()!= "" ? drSc["UnCorrectCVSC5"].ToString().Replace("'","''"): "") + "','" +
					( drSc["XTSC1"].ToString()!= "" ? drSc["XTSC1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["XTSC2"].ToString()!= "" ? drSc["XTSC2"].ToString().Replace("'","''") : "") + "','" +
					( drSc["XTSC3"].ToString()!= "" ? drSc["XTSC3"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["XTSC4"].ToString()!= "" ? drSc["XTSC4"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["XTSC5"].ToString()!= "" ? drSc["XTSC5"].ToString().Replace("'","''") : "") + "','" +
					( drSc["FLSC1"].ToString()!= "" ? drSc["FLSC1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["FLSC2"].ToString()!= "" ? drSc["FLSC2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["FLSC3"].ToString()!= "" ? drSc["FLSC3"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["FLSC4"].ToString()!= "" ? drSc["FLSC4"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["FLSC5"].ToString()!= "" ? drSc["FLSC5"].ToString().Replace("'","''") : "") + "','" +
					( drSc["OutletVelocitySC1"].ToString()!= "" ? drSc["OutletVelocitySC1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["OutletVelocitySC2"].ToString()!= "" ? drSc["OutletVelocitySC2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["OutletVelocitySC3"].ToString()!= "" ? drSc["OutletVelocitySC3"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["OutletVelocitySC4"].ToString()!= "" ? drSc["OutletVelocitySC4"].ToString().Replace("'","''") : "") + "','" +
					( drSc["OutletVelocitySC5"].ToString()!= "" ? drSc["OutletVelocitySC5"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["SPLNoiseSC1"].ToString()!= "" ? drSc["SPLNoiseSC1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["SPLNoiseSC2"].ToString()!= "" ? drSc["SPLNoiseSC2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["SPLNoiseSC3"].ToString()!= "" ? drSc["SPLNoiseSC3"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["SPLNoiseSC4"].ToString()!= "" ? drSc["SPLNoiseSC4"].ToString().Replace("'","''") : "") + "','" +
					( drSc["SPLNoiseSC5"].ToString()!= "" ? drSc["SPLNoiseSC5"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TravelSC1"].ToString()!= "" ? drSc["TravelSC1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TravelSC2"].ToString()!= "" ? drSc["TravelSC2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TravelSC3"].ToString()!= "" ? drSc["TravelSC3"].ToString().Replace("'","''") : "") + "','" +
					( drSc["TravelSC4"].ToString()!= "" ? drSc["TravelSC4"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TravelSC5"].ToString()!= "" ? drSc["TravelSC5"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["RatedCV1"].ToString()!= "" ? drSc["RatedCV1"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["RatedCV2"].ToString()!= "" ? drSc["RatedCV2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["RatedCV3"].ToString()!= "" ? drSc["RatedCV3"].ToString().Replace("'","''") : "") + "','" +
					( drSc["RatedCV4"].ToString()!= "" ? drSc["RatedCV4"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["RatedCV5"].ToString()!= "" ? drSc["RatedCV5"].ToString().Replace("'","''") : "") + "','" +
					( drSc["CalculationType"].ToString()!= "" ? drSc["CalculationType"].ToString().Replace("'","''") : "") + "'," +
					( drSc["MaxNoiseLevel"].ToString()!= "" ? drSc["MaxNoiseLevel"].ToString() : "null") + "," + 
					( drSc["MaxOpening"].ToString()!= "" ? drSc["MaxOpening"].ToString() : "null") + "," + 
					( drSc["MinOpening"].ToString()!= "" ? drSc["MinOpening"].ToString() : "null") + "," +
					( drSc["IsOpeningPercent"].ToString()!= "" ? drSc["IsOpeningPercent"].ToString() : "") + ",'" + 
					( drSc["SC1"].ToString()!= "" ? drSc["SC1"].ToString().Replace("'","''").ToString() : "") + "','" + 
					( drSc["SC2"].ToString()!= "" ? drSc["SC2"].ToString().Replace("'","''").ToString() : "") + "','" +
					( drSc["SC3"].ToString()!= "" ? drSc["SC3"].ToString().Replace("'","''").ToString() : "") + "','" +
					( drSc["SC4"].ToString()!= "" ? drSc["SC4"].ToString().Replace("'","''").ToString() : "") + "','" +
					( drSc["SC5"].ToString()!= "" ? drSc["SC5"].ToString().Replace("'","''").ToString() : "") + "','" + 
					( drSc["Warnings1"].ToString()!= "" ? drSc["Warnings1"].ToString().Replace("'","''").ToString() : "") + "','" +
					( drSc["Warnings2"].ToString()!= "" ? drSc["Warnings2"].ToString().Replace("'","''").ToString() : "") + "','" + 
					( drSc["Warnings3"].ToString()!= "" ? drSc["Warnings3"].ToString().Replace("'","''").ToString() : "") + "','" + 
					( drSc["Warnings4"].ToString()!= "" ? drSc["Warnings4"].ToString().Replace("'","''").ToString() : "") + "','" + 
					( drSc["Warnings5"].ToString()!= "" ? drSc["Warnings5"].ToString().Replace("'","''").ToString() : "") + "'," +
					( drSc["ChokeDrop1"].ToString()!= "" ? drSc["ChokeDrop1"].ToString() : "null") + "," + 
					( drSc["ChokeDrop2"].ToString()!= "" ? drSc["ChokeDrop2"].ToString() : "null") + "," + 
					( drSc["ChokeDrop3"].ToString()!= "" ? drSc["ChokeDrop3"].ToString() : "null") + "," + 
					( drSc["ChokeDrop4"].ToString()!= "" ? drSc["ChokeDrop4"].ToString() : "null") + "," + 
					( drSc["ChokeDrop5"].ToString()!= "" ? drSc["ChokeDrop5"].ToString() : "null") + "," +
					( drSc["InletVelocity1"].ToString()!= "" ? drSc["InletVelocity1"].ToString() : "null") + "," + 
					( drSc["InletVelocity2"].ToString()!= "" ? drSc["InletVelocity2"].ToString() : "null") + "," + 
					( drSc["InletVelocity3"].ToString()!= "" ? drSc["InletVelocity3"].ToString() : "null") + "," + 
					( drSc["InletVelocity4"].ToString()!= "" ? drSc["InletVelocity4"].ToString() : "null") + "," +
					( drSc["InletVelocity5"].ToString()!= "" ? drSc["InletVelocity5"].ToString() : "null") + "," +
					( drSc["Fd1"].ToString()!= "" ? drSc["Fd1"].ToString() : "null") + "," + 
					( drSc["Fd2"].ToString()!= "" ? drSc["Fd2"].ToString() : "null") + "," + 
					( drSc["Fd3"].ToString()!= "" ? drSc["Fd3"].ToString() : "null") + "," +
					( drSc["Fd4"].ToString()!= "" ? drSc["Fd4"].ToString() : "null") + "," + 
					( drSc["Fd5"].ToString()!= "" ? drSc["Fd5"].ToString() : "null") + "," + 
					( drSc["Flp1"].ToString()!= "" ? drSc["Flp1"].ToString() : "null") + "," + 
					( drSc["Flp2"].ToString()!= "" ? drSc["Flp2"].ToString() : "null") + "," +
					( drSc["Flp3"].ToString()!= "" ? drSc["Flp3"].ToString() : "null") + "," + 
					( drSc["Flp4"].ToString()!= "" ? drSc["Flp4"].ToString() : "null") + "," + 
					( drSc["Flp5"].ToString()!= "" ? drSc["Flp5"].ToString() : "null") + "," + 
					( drSc["Fp1"].ToString()!= "" ? drSc["Fp1"].ToString() : "null") + "," +
					( drSc["Fp2"].ToString()!= "" ? drSc["Fp2"].ToString() : "null") + "," + 
					( drSc["Fp3"].ToString()!= "" ? drSc["Fp3"].ToString() : "null") + "," + 
					( drSc["Fp4"].ToString()!= "" ? drSc["Fp4"].ToString() : "null") + "," + 
					( drSc["Fp5"].ToString()!= "" ? drSc["Fp5"].ToString() : "null") + "," +
					( drSc["Ff1"].ToString()!= "" ? drSc["Ff1"].ToString() : "null") + "," + 
					( drSc["Ff2"].ToString()!= "" ? drSc["Ff2"].ToString() : "null") + "," +
					( drSc["Ff3"].ToString()!= "" ? drSc["Ff3"].ToString() : "null") + "," + 
					( drSc["Ff4"].ToString()!= "" ? drSc["Ff4"].ToString() : "null") + "," + 
					( drSc["Ff5"].ToString()!= "" ? drSc["Ff5"].ToString() : "null") + "," +
					( drSc["Kc1"].ToString()!= "" ? drSc["Kc1"].ToString() : "null") + "," + 
					( drSc["Kc2"].ToString()!= "" ? drSc["Kc2"].ToString() : "null") + "," +
					( drSc["Kc3"].ToString()!= "" ? drSc["Kc3"].ToString() : "null") + "," + 
					( drSc["Kc4"].ToString()!= "" ? drSc["Kc4"].ToString() : "null") + "," + 
					( drSc["Kc5"].ToString()!= "" ? drSc["Kc5"].ToString() : "null") + "," +
					( drSc["Y1"].ToString()!= "" ? drSc["Y1"].ToString() : "null") + "," + 
					( drSc["Y2"].ToString()!= "" ? drSc["Y2"].ToString() : "null") + "," + 
					( drSc["Y3"].ToString()!= "" ? drSc["Y3"].ToString() : "null") + "," + 
					( drSc["Y4"].ToString()!= "" ? drSc["Y4"].ToString() : "null") + "," + 
					( drSc["Y5"].ToString()!= "" ? drSc["Y5"].ToString() : "null") + "," +
					( drSc["Xtp1"].ToString()!= "" ? drSc["Xtp1"].ToString() : "null") + "," + 
					( drSc["Xtp2"].ToString()!= "" ? drSc["Xtp2"].ToString() : "null") + "," + 
					( drSc["Xtp3"].ToString()!= "" ? drSc["Xtp3"].ToString() : "null") + "," + 
					( drSc["Xtp4"].ToString()!= "" ? drSc["Xtp4"].ToString() : "null") + "," + 
					( drSc["Xtp5"].ToString()!= "" ? drSc["Xtp5"].ToString() : "null") + "," +
					( drSc["Xt1"].ToString()!= "" ? drSc["Xt1"].ToString() : "null") + "," + 
					( drSc["Xt2"].ToString()!= "" ? drSc["Xt2"].ToString() : "null") + "," + 
					( drSc["Xt3"].ToString()!= "" ? drSc["Xt3"].ToString() : "null") + "," + 
					( drSc["Xt4"].ToString()!= "" ? drSc["Xt4"].ToString() : "null") + "," + 
					( drSc["Xt5"].ToString()!= "" ? drSc["Xt5"].ToString() : "null") + "," +
					( drSc["Mach1"].ToString()!= "" ? drSc["Mach1"].ToString() : "null") + "," + 
					( drSc["Mach2"].ToString()!= "" ? drSc["Mach2"].ToString() : "null") + "," + 
					( drSc["Mach3"].ToString()!= "" ? drSc["Mach3"].ToString() : "null") + "," + 
					( drSc["Mach4"].ToString()!= "" ? drSc["Mach4"].ToString() : "null") + "," + 
					( drSc["Mach5"].ToString()!= "" ? drSc["Mach5"].ToString() : "null") + "," +
					( drSc["DpCavitation1"].ToString()!= "" ? drSc["DpCavitation1"].ToString() : "null") + "," + 
					( drSc["DpCavitation2"].ToString()!= "" ? drSc["DpCavitation2"].ToString() : "null") + "," + 
					( drSc["DpCavitation3"].ToString()!= "" ? drSc["DpCavitation3"].ToString() : "null") + "," + 
					( drSc["DpCavitation4"].ToString()!= "" ? drSc["DpCavitation4"].ToString() : "null") + "," + 
					( drSc["DpCavitation5"].ToString()!= "" ? drSc["DpCavitation5"].ToString() : "null") + ", " + 
					( drSc["IsCustomFl"].ToString()!= "" ? drSc["IsCustomFl"].ToString() : "null" ) + ",'" + 
                    ( drSc["VapourPressureUnit"].ToString()!= "" ? drSc["VapourPressureUnit"].ToString().Replace("'","''") : "" ) + "','" +
					( drSc["OutletVelocityUnit"].ToString()!= "" ? drSc["OutletVelocityUnit"].ToString().Replace("'","''") : "" ) + "'," + 
					( drSc["CriticalPressure"].ToString()!= "" ? drSc["CriticalPressure"].ToString() : "null" ) + ",'" + 
					( drSc["CriticalPressureUnit"].ToString()!= "" ? drSc["CriticalPressureUnit"].ToString().Replace("'","''") : "" ) + "','" +
					( drSc["InletPressUom"].ToString()!= "" ? drSc["InletPressUom"].ToString().Replace("'","''") : "" ) + "','" + 
					( drSc["OutletPressUom"].ToString()!= "" ? drSc["OutletPressUom"].ToString().Replace("'","''") : "" ) + "','" + 
					( drSc["DifferentialPressUom"].ToString()!= "" ? drSc["DifferentialPressUom"].ToString().Replace("'","''") : "" ) + "','" + 
					( drSc["InletTempUom"].ToString()!= "" ? drSc["InletTempUom"].ToString().Replace("'","''") : "") + "'," + 
					( drSc["GasProperty"].ToString()!= "" ? drSc["GasProperty"].ToString() : "null") + ",'" + 
					( drSc["densityuom"].ToString()!= "" ? drSc["densityuom"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["BodyVelocity1"].ToString()!= "" ? drSc["BodyVelocity1"].ToString().Replace("'","''") : "") + "','" +
					( drSc["BodyVelocity2"].ToString()!= "" ? drSc["BodyVelocity2"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["BodyVelocity3"].ToString()!= "" ? drSc["BodyVelocity3"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["BodyVelocity4"].ToString()!= "" ? drSc["BodyVelocity4"].ToString().Replace("'","''") : "") + "','" +
					( drSc["BodyVelocity5"].ToString()!= "" ? drSc["BodyVelocity5"].ToString().Replace("'","''") : "") + "'," +
					( drSc["IsNISTFluidChecked"].ToString()!= "" ? drSc["IsNISTFluidChecked"].ToString() : "") + "," + 
					( drSc["IsPulpChecked"].ToString()!= "" ? drSc["IsPulpChecked"].ToString() : "") + "," + 
					( drSc["PulpTypeID"].ToString()!= "" ? drSc["PulpTypeID"].ToString() : "") + "," +
					( drSc["ConsistencyID"].ToString()!= "" ? drSc["ConsistencyID"].ToString() : "") + "," + 
					( drSc["IsCvKv"].ToString()!= "" ? drSc["IsCvKv"].ToString() : "") + "," + 
					( drSc["TotalFlowrateSC1"].ToString()!= "" ? drSc["TotalFlowrateSC1"].ToString() : "null") + "," + 
					( drSc["TotalFlowrateSC2"].ToString()!= "" ? drSc["TotalFlowrateSC2"].ToString() : "null") + "," +
					( drSc["TotalFlowrateSC3"].ToString()!= "" ? drSc["TotalFlowrateSC3"].ToString() : "null") + "," + 
					( drSc["TotalFlowrateSC4"].ToString()!= "" ? drSc["TotalFlowrateSC4"].ToString() : "null") + "," + 
					( drSc["TotalFlowrateSC5"].ToString()!= "" ? drSc["TotalFlowrateSC5"].ToString() : "null") + ",'" + 
					( drSc["TotalFlowrateUOM"].ToString()!= "" ? drSc["TotalFlowrateUOM"].ToString().Replace("'","''")  : "") + "'," +
					( drSc["TotalFlowrateFluidNameID"].ToString()!= "" ? drSc["TotalFlowrateFluidNameID"].ToString() : "") + "," + 
					( drSc["TwoPhaseGasFluidNameID"].ToString()!= "" ? drSc["TwoPhaseGasFluidNameID"].ToString() : "") + ",'" + 
					( drSc["TwoPhaseCVForLiq"].ToString()!= "" ? drSc["TwoPhaseCVForLiq"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseCVForGas"].ToString()!= "" ? drSc["TwoPhaseCVForGas"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseFlowCoff"].ToString()!= "" ? drSc["TwoPhaseFlowCoff"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseValDpPressRatio"].ToString()!= "" ? drSc["TwoPhaseValDpPressRatio"].ToString().Replace("'","''") : "") + "','" +
					( drSc["TwoPhaseGasChokedFlowPressDrop"].ToString()!= "" ? drSc["TwoPhaseGasChokedFlowPressDrop"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseLiqChokedFlowPressDrop"].ToString()!= "" ? drSc["TwoPhaseLiqChokedFlowPressDrop"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseLiqCrictPressDropRatioFact"].ToString()!= "" ? drSc["TwoPhaseLiqCrictPressDropRatioFact"].ToString().Replace("'","''") : "") + "','" +
					( drSc["TwoPhaseCorreFactor"].ToString()!= "" ? drSc["TwoPhaseCorreFactor"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseOutLetPress"].ToString()!= "" ? drSc["TwoPhaseOutLetPress"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseGasVolumetricFlowRate"].ToString()!= "" ? drSc["TwoPhaseGasVolumetricFlowRate"].ToString().Replace("'","''") : "") + "','" +
					( drSc["TwoPhaseActGasPhaseFlowInletVal"].ToString()!= "" ? drSc["TwoPhaseActGasPhaseFlowInletVal"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseGasVolumeRatio"].ToString()!= "" ? drSc["TwoPhaseGasVolumeRatio"].ToString().Replace("'","''") : "") + "','" +
					( drSc["TwoPhaseLiqMassFlowRate"].ToString()!= "" ? drSc["TwoPhaseLiqMassFlowRate"].ToString().Replace("'","''") : "") + "','" + 
					( drSc["TwoPhaseXsizingGas"].ToString()!= "" ? drSc["TwoPhaseXsizingGas"].ToString().Replace("'","''") : "" ) + "')";

				// Runs only for iResGuid 0 or -1. Here success means ExecuteQuery returned exactly
				// 1, a stricter test than the -1 check the other loaders use.
				if(iResGuid == 0 || iResGuid == -1)
				{
				sQuery = sInsert;
				if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) != 1)
					return false;
				}
			}
			return true;

		}

		/// <summary>
		/// Inserts the item's Accessory rows under the new id. Id and quantity fields default to 0,
		/// and custom text fields to an empty string.
		/// </summary>
		bool LoadACCESSORIES(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
		{
			DataRow[] dr;
			string sCondition = "";

			// Builds the same filter as the other loaders, LineItemID in(id), in two steps.
			sCondition = "LineItemID";
			string sWhere = sCondition+" in(" + iSelLItem.ToString() + ")";
			dr = tbNew.Select(sWhere);
			foreach(DataRow drAcc in dr)
			{
				if(!IsNumericFields(drAcc, "MfgAndModelID_Pstnr", "TypeID_Pstnr", "SignalTypeID_Pstnr", "InputCtrlSgnlID_Pstnr", "OnIncOpID_Pstnr",
					"GaugesID_Pstnr", "BypassID_Pstnr", "CharacteristicID_Pstnr", "PstnFbID_Pstnr", "LimitSwitchID_Pstnr", "AlarmSwitchID_Pstnr",
					"EnclosureID_Pstnr", "Quantity_Pstnr", "MfgAndModelID_Slnd", "TypeID_Slnd", "EnclosureID_Slnd", "VoltageID_Slnd", "Quantity_Slnd",
					"MfgAndModelID_Airset", "RangeID_Airset", "FilterID_Airset", "GaugesID_Airset", "Quantity_Airset",
					"MfgAndModelID_PosInd", "TypeID_PosInd", "HVDisplayID_PosInd", "SwitchTypeID_PosInd", "AdjPosTargetID_PosInd", "EnclosureID_PosInd", "Quantity_PosInd",
					"MfgAndModelID_DCS", "SolenoidTypeID_DCS", "VoltageID_DCS", "EnclosureID_DCS", "Quantity_DCS",
					"MfgAndModelID_ServoCtrl", "TypeID_ServoCtrl", "Quantity_ServoCtrl", "MfgAndModelID_VolBstr", "Quantity_VolBstr",
					"MfgAndModelID_TorqueLmtSw", "SwitchesID_TorqueLmtSw", "RatingID_TorqueLmtSw", "Enclosure_TorqueLmtSw",
					"MfgAndModelID_LmtSw", "ContactsID_LmtSw", "RatingID_LmtSw", "TypeID_LmtSw", "PositionID_LmtSw", "Quantity_LmtSw",
					"MfgAndModelID_LkupValve", "RangeID_LkupValve", "ConnectionID_LkupValve", "Quantity_LkupValve",
					"MfgAndModelID_VolTank", "Quantity_VolTank", "MfgAndModelID_Heater", "Quantity_Heater", "MfgAndModelID_CtrlStn",
					"Action_Pstnr", "ConnectionID_Airset", "VolumeBooster_Pstnr", "EnclosureID_LmtSwitch"))
					return false;
				// The INSERT is built when iResGuid is 0, which is the value LoadToAccess passes.
				if(iResGuid == 0)
					sInsert = "INSERT INTO Accessory ("+tbNew.Columns["LineItemID"].ColumnName+ ","+tbNew.Columns["Revision"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_Pstnr"].ColumnName+ ","+
					tbNew.Columns["CustomMfgAndModelID_Pstnr"].ColumnName+ ", "+tbNew.Columns["TypeID_Pstnr"].ColumnName+ ", "+tbNew.Columns["SignalTypeID_Pstnr"].ColumnName+ ", "+
					tbNew.Columns["InputCtrlSgnlID_Pstnr"].ColumnName+ ","+tbNew.Columns["CustomInputCtrlSgnlID_Pstnr"].ColumnName+ ","+tbNew.Columns["OnIncOpID_Pstnr"].ColumnName+ ","+
					tbNew.Columns["GaugesID_Pstnr"].ColumnName+ ","+tbNew.Columns["BypassID_Pstnr"].ColumnName+ ","+tbNew.Columns["CharacteristicID_Pstnr"].ColumnName+ ","+
					tbNew.Columns["CustomCharacteristicID_Pstnr"].ColumnName+ ","+tbNew.Columns["PstnFbID_Pstnr"].ColumnName+ ","+tbNew.Columns["LimitSwitchID_Pstnr"].ColumnName+ ","+
					tbNew.Columns["AlarmSwitchID_Pstnr"].ColumnName+ ", "+tbNew.Columns["EnclosureID_Pstnr"].ColumnName+ ", "+tbNew.Columns["CustomEnclosureID_Pstnr"].ColumnName+ ","+
					tbNew.Columns["Quantity_Pstnr"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_Slnd"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_Slnd"].ColumnName+ ", "+
					tbNew.Columns["TypeID_Slnd"].ColumnName+ ", "+tbNew.Columns["EnclosureID_Slnd"].ColumnName+ ", "+tbNew.Columns["CustomEnclosureID_Slnd"].ColumnName+ ","+
					tbNew.Columns["VoltageID_Slnd"].ColumnName+ ","+tbNew.Columns["CustomVoltageID_Slnd"].ColumnName+ ","+tbNew.Columns["Quantity_Slnd"].ColumnName+ ", "+
					tbNew.Columns["MfgAndModelID_Airset"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_Airset"].ColumnName+ ","+tbNew.Columns["RangeID_Airset"].ColumnName+ ", "+
					tbNew.Columns["CustomRangeID_Airset"].ColumnName+ ","+tbNew.Columns["FilterID_Airset"].ColumnName+ ","+tbNew.Columns["GaugesID_Airset"].ColumnName+ ","+
					tbNew.Columns["Quantity_Airset"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_PosInd"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_PosInd"].ColumnName+ ","+
					tbNew.Columns["TypeID_PosInd"].ColumnName+ ","+tbNew.Columns["HVDisplayID_PosInd"].ColumnName+ ","+tbNew.Columns["SwitchTypeID_PosInd"].ColumnName+ ","+
					tbNew.Columns["CustomSwitchTypeID_PosInd"].ColumnName+ ","+tbNew.Columns["AdjPosTargetID_PosInd"].ColumnName+ ","+tbNew.Columns["EnclosureID_PosInd"].ColumnName+ ","+
					tbNew.Columns["Quantity_PosInd"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_DCS"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_DCS"].ColumnName+ ","+
					tbNew.Columns["SolenoidTypeID_DCS"].ColumnName+ ","+tbNew.Columns["VoltageID_DCS"].ColumnName+ ","+tbNew.Columns["CustomVoltageID_DCS"].ColumnName+ ","+
					tbNew.Columns["EnclosureID_DCS"].ColumnName+ ","+tbNew.Columns["Quantity_DCS"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_ServoCtrl"].ColumnName+ ", "+
					tbNew.Columns["TypeID_ServoCtrl"].ColumnName+ ","+tbNew.Columns["Quantity_ServoCtrl"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_VolBstr"].ColumnName+ ", "+
					tbNew.Columns["CustomMfgAndModelID_VolBstr"].ColumnName+ ","+tbNew.Columns["Quantity_VolBstr"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_TorqueLmtSw"].ColumnName+ ", "+
					tbNew.Columns["CustomMfgAndModelID_TorqueLmtSw"].ColumnName+ ","+tbNew.Columns["SwitchesID_TorqueLmtSw"].ColumnName+ ","+tbNew.Columns["CustomSwitchesID_TorqueLmtSw"].ColumnName+ ","+
					tbNew.Columns["RatingID_TorqueLmtSw"].ColumnName+ ","+tbNew.Columns["CustomRatingID_TorqueLmtSw"].ColumnName+ ","+tbNew.Columns["Enclosure_TorqueLmtSw"].ColumnName+ ","+
					tbNew.Columns["CustomEnclosure_TorqueLmtSw"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_LmtSw"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_LmtSw"].ColumnName+ ","+
					tbNew.Columns["ContactsID_LmtSw"].ColumnName+ ","+tbNew.Columns["CustomContactsID_LmtSw"].ColumnName+ ","+tbNew.Columns["RatingID_LmtSw"].ColumnName+ ","+
					tbNew.Columns["CustomRatingID_LmtSw"].ColumnName+ ","+tbNew.Columns["TypeID_LmtSw"].ColumnName+ ","+tbNew.Columns["CustomTypeID_LmtSw"].ColumnName+ ","+
					tbNew.Columns["PositionID_LmtSw"].ColumnName+ ","+tbNew.Columns["Quantity_LmtSw"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_LkupValve"].ColumnName+ ","+
					tbNew.Columns["CustomMfgAndModelID_LkupValve"].ColumnName+ ","+tbNew.Columns["RangeID_LkupValve"].ColumnName+ ","+tbNew.Columns["ConnectionID_LkupValve"].ColumnName+ ","+
					tbNew.Columns["Quantity_LkupValve"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_VolTank"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_VolTank"].ColumnName+ ","+
					tbNew.Columns["Quantity_VolTank"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_Heater"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_Heater"].ColumnName+ ","+
					tbNew.Columns["Quantity_Heater"].ColumnName+ ","+tbNew.Columns["MfgAndModelID_CtrlStn"].ColumnName+ ","+tbNew.Columns["CustomMfgAndModelID_CtrlStn"].ColumnName+ ","+
					tbNew.Columns["Action_Pstnr"].ColumnName+ ","+tbNew.Columns["ConnectionID_Airset"].ColumnName+ ","+tbNew.Columns["CustomConnection_Airset"].ColumnName+ ","+
					tbNew.Columns["VolumeBooster_Pstnr"].ColumnName+ ","+tbNew.Columns["CustomFilter_AirSet"].ColumnName+","+ tbNew.Columns["CustomEnclosure_LmtSwitch"].ColumnName + "," + tbNew.Columns["EnclosureID_LmtSwitch"].ColumnName + ") values ("+iNewLineIndexId.ToString()+ ",0,"+
					(drAcc["MfgAndModelID_Pstnr"].ToString()!= "" ? drAcc["MfgAndModelID_Pstnr"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_Pstnr"].ToString()!= "" ? drAcc["CustomMfgAndModelID_Pstnr"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["TypeID_Pstnr"].ToString()!= "" ? drAcc["TypeID_Pstnr"].ToString() : "0") + "," + 
					(drAcc["SignalTypeID_Pstnr"].ToString()!= "" ? drAcc["SignalTypeID_Pstnr"].ToString() : "0") + "," +
					(drAcc["InputCtrlSgnlID_Pstnr"].ToString()!= "" ? drAcc["InputCtrlSgnlID_Pstnr"].ToString() : "0") + ",'" + 
					(drAcc["CustomInputCtrlSgnlID_Pstnr"].ToString()!= "" ? drAcc["CustomInputCtrlSgnlID_Pstnr"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["OnIncOpID_Pstnr"].ToString()!= "" ? drAcc["OnIncOpID_Pstnr"].ToString() : "0") + "," + 
					(drAcc["GaugesID_Pstnr"].ToString()!= "" ? drAcc["GaugesID_Pstnr"].ToString() : "0") + "," + 
					(drAcc["BypassID_Pstnr"].ToString()!= "" ? drAcc["BypassID_Pstnr"].ToString() : "0") + "," +
					(drAcc["CharacteristicID_Pstnr"].ToString()!= "" ? drAcc["CharacteristicID_Pstnr"].ToString() : "0") + ",'" + 
					(drAcc["CustomCharacteristicID_Pstnr"].ToString()!= "" ? drAcc["CustomCharacteristicID_Pstnr"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["PstnFbID_Pstnr"].ToString()!= "" ? drAcc["PstnFbID_Pstnr"].ToString() : "0") + "," + 
					(drAcc["LimitSwitchID_Pstnr"].ToString()!= "" ? drAcc["LimitSwitchID_Pstnr"].ToString() : "0") + "," +
					(drAcc["AlarmSwitchID_Pstnr"].ToString()!= "" ? drAcc["AlarmSwitchID_Pstnr"].ToString() : "0") + "," +
					(drAcc["EnclosureID_Pstnr"].ToString()!= "" ? drAcc["EnclosureID_Pstnr"].ToString() : "0") + ",'" +
					(drAcc["CustomEnclosureID_Pstnr"].ToString()!= "" ? drAcc["CustomEnclosureID_Pstnr"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Quantity_Pstnr"].ToString()!= "" ? drAcc["Quantity_Pstnr"].ToString() : "0") + "," + 
					(drAcc["MfgAndModelID_Slnd"].ToString()!= "" ? drAcc["MfgAndModelID_Slnd"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_Slnd"].ToString()!= "" ? drAcc["CustomMfgAndModelID_Slnd"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["TypeID_Slnd"].ToString()!= "" ? drAcc["TypeID_Slnd"].ToString() : "0") + "," +
					(drAcc["EnclosureID_Slnd"].ToString()!= "" ? drAcc["EnclosureID_Slnd"].ToString() : "0") + ",'" +
					(drAcc["CustomEnclosureID_Slnd"].ToString()!= "" ? drAcc["CustomEnclosureID_Slnd"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["VoltageID_Slnd"].ToString()!= "" ? drAcc["VoltageID_Slnd"].ToString() : "0") + ",'" +
					(drAcc["CustomVoltageID_Slnd"].ToString()!= "" ? drAcc["CustomVoltageID_Slnd"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Quantity_Slnd"].ToString()!= "" ? drAcc["Quantity_Slnd"].ToString() : "0") + "," + 
					(drAcc["MfgAndModelID_Airset"].ToString()!= "" ? drAcc["MfgAndModelID_Airset"].ToString() : "0") + ",'" + 
					(drAcc["CustomMfgAndModelID_Airset"].ToString()!= "" ? drAcc["CustomMfgAndModelID_Airset"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["RangeID_Airset"].ToString()!= "" ? drAcc["RangeID_Airset"].ToString() : "0") + ",'" + 
					(drAcc["CustomRangeID_Airset"].ToString()!= "" ? drAcc["CustomRangeID_Airset"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["FilterID_Airset"].ToString()!= "" ? drAcc["FilterID_Airset"].ToString() : "0") + "," + 
					(drAcc["GaugesID_Airset"].ToString()!= "" ? drAcc["GaugesID_Airset"].ToString() : "0") + "," +
					(drAcc["Quantity_Airset"].ToString()!= "" ? drAcc["Quantity_Airset"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_PosInd"].ToString()!= "" ? drAcc["MfgAndModelID_PosInd"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_PosInd"].ToString()!= "" ? drAcc["CustomMfgAndModelID_PosInd"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["TypeID_PosInd"].ToString()!= "" ? drAcc["TypeID_PosInd"].ToString() : "0") + "," +
					(drAcc["HVDisplayID_PosInd"].ToString()!= "" ? drAcc["HVDisplayID_PosInd"].ToString() : "0") + "," +
					(drAcc["SwitchTypeID_PosInd"].ToString()!= "" ? drAcc["SwitchTypeID_PosInd"].ToString() : "0") + ",'" +
					(drAcc["CustomSwitchTypeID_PosInd"].ToString()!= "" ? drAcc["CustomSwitchTypeID_PosInd"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["AdjPosTargetID_PosInd"].ToString()!= "" ? drAcc["AdjPosTargetID_PosInd"].ToString() : "0") + "," +
					(drAcc["EnclosureID_PosInd"].ToString()!= "" ? drAcc["EnclosureID_PosInd"].ToString() : "0") + "," +
					(drAcc["Quantity_PosInd"].ToString()!= "" ? drAcc["Quantity_PosInd"].ToString() : "0") + "," +
                    (drAcc["MfgAndModelID_DCS"].ToString()!= "" ? drAcc["MfgAndModelID_DCS"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_DCS"].ToString()!= "" ? drAcc["CustomMfgAndModelID_DCS"].ToString().Replace("'","''") : "") + "'," + 
					(drAcc["SolenoidTypeID_DCS"].ToString()!= "" ? drAcc["SolenoidTypeID_DCS"].ToString() : "0") + "," +
					(drAcc["VoltageID_DCS"].ToString()!= "" ? drAcc["VoltageID_DCS"].ToString() : "0") + ",'" +
					(drAcc["CustomVoltageID_DCS"].ToString()!= "" ? drAcc["CustomVoltageID_DCS"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["EnclosureID_DCS"].ToString()!= "" ? drAcc["EnclosureID_DCS"].ToString() : "0") + "," +
					(drAcc["Quantity_DCS"].ToString()!= "" ? drAcc["Quantity_DCS"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_ServoCtrl"].ToString()!= "" ? drAcc["MfgAndModelID_ServoCtrl"].ToString() : "0") + "," +
					(drAcc["TypeID_ServoCtrl"].ToString()!= "" ? drAcc["TypeID_ServoCtrl"].ToString() : "0") + "," +
					(drAcc["Quantity_ServoCtrl"].ToString()!= "" ? drAcc["Quantity_ServoCtrl"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_VolBstr"].ToString()!= "" ? drAcc["MfgAndModelID_VolBstr"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_VolBstr"].ToString()!= "" ? drAcc["CustomMfgAndModelID_VolBstr"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Quantity_VolBstr"].ToString()!= "" ? drAcc["Quantity_VolBstr"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_TorqueLmtSw"].ToString()!= "" ? drAcc["MfgAndModelID_TorqueLmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_TorqueLmtSw"].ToString()!= "" ? drAcc["CustomMfgAndModelID_TorqueLmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["SwitchesID_TorqueLmtSw"].ToString()!= "" ? drAcc["SwitchesID_TorqueLmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomSwitchesID_TorqueLmtSw"].ToString()!= "" ? drAcc["CustomSwitchesID_TorqueLmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["RatingID_TorqueLmtSw"].ToString()!= "" ? drAcc["RatingID_TorqueLmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomRatingID_TorqueLmtSw"].ToString()!= "" ? drAcc["CustomRatingID_TorqueLmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Enclosure_TorqueLmtSw"].ToString()!= "" ? drAcc["Enclosure_TorqueLmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomEnclosure_TorqueLmtSw"].ToString()!= "" ? drAcc["CustomEnclosure_TorqueLmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["MfgAndModelID_LmtSw"].ToString()!= "" ? drAcc["MfgAndModelID_LmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_LmtSw"].ToString()!= "" ? drAcc["CustomMfgAndModelID_LmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["ContactsID_LmtSw"].ToString()!= "" ? drAcc["ContactsID_LmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomContactsID_LmtSw"].ToString()!= "" ? drAcc["CustomContactsID_LmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["RatingID_LmtSw"].ToString()!= "" ? drAcc["RatingID_LmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomRatingID_LmtSw"].ToString()!= "" ? drAcc["CustomRatingID_LmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["TypeID_LmtSw"].ToString()!= "" ? drAcc["TypeID_LmtSw"].ToString() : "0") + ",'" +
					(drAcc["CustomTypeID_LmtSw"].ToString()!= "" ? drAcc["CustomTypeID_LmtSw"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["PositionID_LmtSw"].ToString()!= "" ? drAcc["PositionID_LmtSw"].ToString() : "0") + "," +
					(drAcc["Quantity_LmtSw"].ToString()!= "" ? drAcc["Quantity_LmtSw"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_LkupValve"].ToString()!= "" ? drAcc["MfgAndModelID_LkupValve"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_LkupValve"].ToString()!= "" ? drAcc["CustomMfgAndModelID_LkupValve"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["RangeID_LkupValve"].ToString()!= "" ? drAcc["RangeID_LkupValve"].ToString() : "0") + "," +
					(drAcc["ConnectionID_LkupValve"].ToString()!= "" ? drAcc["ConnectionID_LkupValve"].ToString() : "0") + "," +
					(drAcc["Quantity_LkupValve"].ToString()!= "" ? drAcc["Quantity_LkupValve"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_VolTank"].ToString()!= "" ? drAcc["MfgAndModelID_VolTank"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_VolTank"].ToString()!= "" ? drAcc["CustomMfgAndModelID_VolTank"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Quantity_VolTank"].ToString()!= "" ? drAcc["Quantity_VolTank"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_Heater"].ToString()!= "" ? drAcc["MfgAndModelID_Heater"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_Heater"].ToString()!= "" ? drAcc["CustomMfgAndModelID_Heater"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["Quantity_Heater"].ToString()!= "" ? drAcc["Quantity_Heater"].ToString() : "0") + "," +
					(drAcc["MfgAndModelID_CtrlStn"].ToString()!= "" ? drAcc["MfgAndModelID_CtrlStn"].ToString() : "0") + ",'" +
					(drAcc["CustomMfgAndModelID_CtrlStn"].ToString()!= "" ? drAcc["CustomMfgAndModelID_CtrlStn"].ToString().Replace("'","''") : "") + "', " +
					(drAcc["Action_Pstnr"].ToString()!= "" ? drAcc["Action_Pstnr"].ToString() : "0") + "," +
					(drAcc["ConnectionID_Airset"].ToString()!= "" ? drAcc["ConnectionID_Airset"].ToString() : "0") + ",'" +
					(drAcc["CustomConnection_Airset"].ToString()!= "" ? drAcc["CustomConnection_Airset"].ToString().Replace("'","''") : "") + "'," +
					(drAcc["VolumeBooster_Pstnr"].ToString()!= "" ? drAcc["VolumeBooster_Pstnr"].ToString() : "0") + ",'" +
					(drAcc["CustomFilter_AirSet"].ToString()!= "" ? drAcc["CustomFilter_AirSet"].ToString().Replace("'","''") : "") + "','" + 
					(drAcc["CustomEnclosure_LmtSwitch"].ToString()!= "" ? drAcc["CustomEnclosure_LmtSwitch"].ToString().Replace("'", "''") : "") + "'," + 
					(drAcc["EnclosureID_LmtSwitch"].ToString()!= "" ? drAcc["EnclosureID_LmtSwitch"].ToString() : "0") + ")";
				if(iResGuid == 0 || iResGuid == -1)
					sQuery = sInsert;
				// -1 from ExecuteQuery ends the load with false.
				if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) == -1)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Copies the item's factory-note rows into ItemFactoryNotes with revision 0: note id,
		/// group, remarks, title, description and the custom flag, with empty ids and an empty flag
		/// defaulting to 0.
		/// </summary>
		bool LoadITEM_FNodes(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
		{
			DataRow[] dr;
			string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
			dr = tbNew.Select(sCondition);
			foreach(DataRow drItm in dr)
			{
				// Sets the shared iNewLineId for every row, whatever iResGuid is.
				iNewLineId =  iNewLid;
				if(!IsNumericFields(drItm, "FactNotesID", "GroupID", "IsCustomFactory"))
					return false;
				sInsert = "INSERT INTO ItemFactoryNotes ("+tbNew.Columns["LineItemID"].ColumnName+","+tbNew.Columns["FactNotesID"].ColumnName+ ","+
				tbNew.Columns["Revision"].ColumnName+ ","+tbNew.Columns["GroupID"].ColumnName+ " ,"+tbNew.Columns["Remarks"].ColumnName+ ", "+tbNew.Columns["Title"].ColumnName+ ", "+tbNew.Columns["Description"].ColumnName+ ", "+tbNew.Columns["IsCustomFactory"].ColumnName+ " ) VALUES ("+
				iNewLineIndexId.ToString()+ ","+ (drItm["FactNotesID"].ToString()!= "" ? drItm["FactNotesID"].ToString() : "0") + ",0,"+
				(drItm["GroupID"].ToString()!= "" ? drItm["GroupID"].ToString() : "0") + ",'"+ 
				(drItm["Remarks"].ToString()!= "" ? drItm["Remarks"].ToString().Replace("'","''") : "") + "','"+
				(drItm["Title"].ToString()!= "" ? drItm["Title"].ToString().Replace("'","''") : "")+ "','" +
				(drItm["Description"].ToString()!= "" ? drItm["Description"].ToString().Replace("'","''") : "")+ "', "+
				(drItm["IsCustomFactory"].ToString()!= "" ? drItm["IsCustomFactory"].ToString() : "0") + " )";
                if (iResGuid == 0 || iResGuid == -1)
				sQuery = sInsert;
				if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) == -1)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Inserts the item's Material rows under the new id. Part ids default to 0 and custom text
		/// to an empty string.
		/// </summary>
		bool LoadMaterial(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
		{
			DataRow[] dr;
			string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
			dr = tbNew.Select(sCondition);
			foreach(DataRow drMaterial in dr)
			{
				if(!IsNumericFields(drMaterial, "BodyMaterialID", "EndCapID", "BallID", "SeatMaterialID", "CavityFillerID", "BallSteamID",
					"BodySealsID", "SteamPackingID", "BodyBoltingID", "DiscMaterialID", "StemMaterialID", "StemBushingID",
					"StemSealsID", "CalrivanLinerID", "DiscSealsID", "SegmentID", "SeatRetainerID", "StemPostID",
					"BearingID", "GasketID", "SpringID", "EndPostFlangeID", "OringID"))
					return false;
				// Set only after the numeric check has passed for the row.
				iNewLineId =  iNewLid;
				sInsert = "INSERT INTO Material ("+tbNew.Columns["LineItemID"].ColumnName+ ","+tbNew.Columns["Revision"].ColumnName+ ","+
					tbNew.Columns["BodyMaterialID"].ColumnName+ ","+tbNew.Columns["EndCapID"].ColumnName+ " ,"+tbNew.Columns["BallID"].ColumnName+ " ,"+
					tbNew.Columns["SeatMaterialID"].ColumnName+ ", "+tbNew.Columns["CavityFillerID"].ColumnName+ ", "+tbNew.Columns["BallSteamID"].ColumnName+ " ,"+
					tbNew.Columns["BodySealsID"].ColumnName+ ", "+tbNew.Columns["SteamPackingID"].ColumnName+ " ,"+ tbNew.Columns["BodyBoltingID"].ColumnName+ ", "+
					tbNew.Columns["DiscMaterialID"].ColumnName+ " ,"+tbNew.Columns["StemMaterialID"].ColumnName+ " ,"+ tbNew.Columns["StemBushingID"].ColumnName+ " ,"+
					tbNew.Columns["CustomBmaterial"].ColumnName+ " ,"+tbNew.Columns["CustomSmaterial"].ColumnName+ ", "+ tbNew.Columns["CustomEndCap"].ColumnName+ " ,"+
					tbNew.Columns["CustomBall"].ColumnName+ " ,"+tbNew.Columns["CustomBallSteam"].ColumnName+ ", "+ tbNew.Columns["CustomBodySeals"].ColumnName+ " ,"+
					tbNew.Columns["CustomSteamPacking"].ColumnName+ " ,"+tbNew.Columns["CustomBodyBolting"].ColumnName+ ", "+ tbNew.Columns["CustomStemBushing"].ColumnName+ " ,"+
					tbNew.Columns["CustomDiscMaterial"].ColumnName+ " ,"+tbNew.Columns["CustomStemMaterial"].ColumnName+ ","+
					tbNew.Columns["StemSealsID"].ColumnName+ ","+tbNew.Columns["CalrivanLinerID"].ColumnName+ ","+tbNew.Columns["DiscSealsID"].ColumnName+ ","+
					tbNew.Columns["CustomCalrivanLiner"].ColumnName+ ","+tbNew.Columns["CustomDiscSeals"].ColumnName+ ","+tbNew.Columns["CustomStemSeals"].ColumnName+ ","+
					tbNew.Columns["SegmentID"].ColumnName+ ","+tbNew.Columns["SeatRetainerID"].ColumnName+ ","+tbNew.Columns["StemPostID"].ColumnName+ ","+
					tbNew.Columns["BearingID"].ColumnName+ ","+tbNew.Columns["GasketID"].ColumnName+ ","+tbNew.Columns["SpringID"].ColumnName+ ","+
					tbNew.Columns["EndPostFlangeID"].ColumnName+ ","+tbNew.Columns["OringID"].ColumnName+ ","+tbNew.Columns["CustomSegment"].ColumnName+ ","+
					tbNew.Columns["CustomSeatRetainer"].ColumnName+ ","+tbNew.Columns["CustomStemPost"].ColumnName+ ","+
					tbNew.Columns["CustomBearing"].ColumnName+ ","+tbNew.Columns["CustomGasket"].ColumnName+ ","+tbNew.Columns["CustomSpring"].ColumnName+ ","+
					tbNew.Columns["CustomEndPostFlange"].ColumnName+ ","+tbNew.Columns["CustomOring"].ColumnName+ ") VALUES ("+iNewLineIndexId.ToString()+ ",0," +
					( drMaterial["BodyMaterialID"].ToString()!= "" ? drMaterial["BodyMaterialID"].ToString() : "0") + "," +
					( drMaterial["EndCapID"].ToString()!= "" ? drMaterial["EndCapID"].ToString() : "0") + "," +
					( drMaterial["BallID"].ToString()!= "" ? drMaterial["BallID"].ToString() : "0") + "," +
					( drMaterial["SeatMaterialID"].ToString()!= "" ? drMaterial["SeatMaterialID"].ToString() : "0") + "," +
					( drMaterial["CavityFillerID"].ToString()!= "" ? drMaterial["CavityFillerID"].ToString() : "0") + "," +
					( drMaterial["BallSteamID"].ToString()!= "" ? drMaterial["BallSteamID"].ToString() : "0") + "," +
					( drMaterial["BodySealsID"].ToString()!= "" ? drMaterial["BodySealsID"].ToString() : "0") + "," +
					( drMaterial["SteamPackingID"].ToString()!= "" ? drMaterial["SteamPackingID"].ToString() : "0") + "," +
					( drMaterial["BodyBoltingID"].ToString()!= "" ? drMaterial["BodyBoltingID"].ToString() : "0") + "," +
					( drMaterial["DiscMaterialID"].ToString()!= "" ? drMaterial["DiscMaterialID"].ToString() : "0") + "," +
					( drMaterial["StemMaterialID"].ToString()!= "" ? drMaterial["StemMaterialID"].ToString() : "0") + "," +
					( drMaterial["StemBushingID"].ToString()!= "" ? drMaterial["StemBushingID"].ToString() : "0") + ",'" +
					( drMaterial["CustomBmaterial"].ToString()!= "" ? drMaterial["CustomBmaterial"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomSmaterial"].ToString()!= "" ? drMaterial["CustomSmaterial"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomEndCap"].ToString()!= "" ? drMaterial["CustomEndCap"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomBall"].ToString()!= "" ? drMaterial["CustomBall"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomBallSteam"].ToString()!= "" ? drMaterial["CustomBallSteam"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomBodySeals"].ToString()!= "" ? drMaterial["CustomBodySeals"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomSteamPacking"].ToString()!= "" ? drMaterial["CustomSteamPacking"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomBodyBolting"].ToString()!= "" ? drMaterial["CustomBodyBolting"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomStemBushing"].ToString()!= "" ? drMaterial["CustomStemBushing"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomDiscMaterial"].ToString()!= "" ? drMaterial["CustomDiscMaterial"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomStemMaterial"].ToString()!= "" ? drMaterial["CustomStemMaterial"].ToString().Replace("'","''") : "") + "'," +
					( drMaterial["StemSealsID"].ToString()!= "" ? drMaterial["StemSealsID"].ToString() : "0") + "," +
					( drMaterial["CalrivanLinerID"].ToString()!= "" ? drMaterial["CalrivanLinerID"].ToString() : "0") + "," +
					( drMaterial["DiscSealsID"].ToString()!= "" ? drMaterial["DiscSealsID"].ToString() : "0") + ",'" +
					( drMaterial["CustomCalrivanLiner"].ToString()!= "" ? drMaterial["CustomCalrivanLiner"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomDiscSeals"].ToString()!= "" ? drMaterial["CustomDiscSeals"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomStemSeals"].ToString()!= "" ? drMaterial["CustomStemSeals"].ToString().Replace("'","''") : "") + "'," +
					( drMaterial["SegmentID"].ToString()!= "" ? drMaterial["SegmentID"].ToString() : "0") + "," +
					( drMaterial["SeatRetainerID"].ToString()!= "" ? drMaterial["SeatRetainerID"].ToString() : "0") + "," +
					( drMaterial["StemPostID"].ToString()!= "" ? drMaterial["StemPostID"].ToString() : "0") + "," +
					( drMaterial["BearingID"].ToString()!= "" ? drMaterial["BearingID"].ToString() : "0") + "," +
					( drMaterial["GasketID"].ToString()!= "" ? drMaterial["GasketID"].ToString() : "0") + "," +
					( drMaterial["SpringID"].ToString()!= "" ? drMaterial["SpringID"].ToString() : "0") + "," +
					( drMaterial["EndPostFlangeID"].ToString()!= "" ? drMaterial["EndPostFlangeID"].ToString() : "0") + "," +
					( drMaterial["OringID"].ToString()!= "" ? drMaterial["OringID"].ToString() : "0") + ",'" +
					( drMaterial["CustomSegment"].ToString()!= "" ? drMaterial["CustomSegment"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomSeatRetainer"].ToString()!= "" ? drMaterial["CustomSeatRetainer"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomStemPost"].ToString()!= "" ? drMaterial["CustomStemPost"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomBearing"].ToString()!= "" ? drMaterial["CustomBearing"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomGasket"].ToString()!= "" ? drMaterial["CustomGasket"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomSpring"].ToString()!= "" ? drMaterial["CustomSpring"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomEndPostFlange"].ToString()!= "" ? drMaterial["CustomEndPostFlange"].ToString().Replace("'","''") : "") + "','" +
					( drMaterial["CustomOring"].ToString()!= "" ? drMaterial["CustomOring"].ToString().Replace("'","''") : "") + "')";
                if (iResGuid == 0 || iResGuid == -1)
				sQuery = sInsert;
				if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) == -1)
					return false;
			}
			return true;

		}

		/// <summary>
		/// Inserts the item's ItemInfo rows under the new id with revision 0. Any exception,
		/// including a missing row for the item, is shown with its full text, and the method still
		/// returns true.
		/// </summary>
		bool LoadItemInfo(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
		{
			try
			{
				
				DataRow[] dr;
                string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
			dr = tbNew.Select(sCondition);

            // An ItemDesc containing Item on the item's first row is cleared before the insert.
            if (dr[0]["ItemDesc"].ToString().Contains("Item"))
            {
                dr[0]["ItemDesc"] = "";
            }

			foreach(DataRow drItm in dr)
			{
			iNewLineId =  iNewLid;
			if(!IsNumericFields(drItm, "MinAmbientTemp", "MaxAmbientTemp"))
				return false;

			// Text fields are quoted with doubled quotes and RevisionDate is written as text; the
			// two ambient temperatures go in unquoted after the numeric check.
			sInsert = "INSERT INTO ItemInfo ("+tbNew.Columns["LineItemID"].ColumnName+","+tbNew.Columns["ItemDesc"].ColumnName+ ","+
				tbNew.Columns["OrderCode"].ColumnName+ ","+tbNew.Columns["UnitNumber"].ColumnName+ ", "+ 
				tbNew.Columns["LinePidNumber"].ColumnName+ ", "+ tbNew.Columns["Notes"].ColumnName+ " ,"+tbNew.Columns["Revision"].ColumnName+ ", "+ 
				tbNew.Columns["RevisionDate"].ColumnName+ " ,"+tbNew.Columns["RevisionComments"].ColumnName+ " ,"+tbNew.Columns["EquipmentLocation"].ColumnName+ ","+
				tbNew.Columns["MinAmbientTemp"].ColumnName+ ", "+tbNew.Columns["MaxAmbientTemp"].ColumnName+ ", "+tbNew.Columns["AreaClassification"].ColumnName+ ", "+
				tbNew.Columns["CustomAreaClassification"].ColumnName+ " ) VALUES ("+iNewLineIndexId.ToString()+ ",'"+
				(drItm["ItemDesc"].ToString()!= "" ? dr[0]["ItemDesc"].ToString() : "").Replace("'","''")+"','" +
				(drItm["OrderCode"].ToString()!= "" ? drItm["OrderCode"].ToString() : "").Replace("'","''")+"','"+
				(drItm["UnitNumber"].ToString()!= "" ? drItm["UnitNumber"].ToString() : "").Replace("'","''")+"','"+
				(drItm["LinePidNumber"].ToString()!= "" ? drItm["LinePidNumber"].ToString() : "").Replace("'","''")+"','"+
				(drItm["Notes"].ToString()!= "" ? drItm["Notes"].ToString() : "").Replace("'","''")+"',0,'"+
				(drItm["RevisionDate"].ToString()!= "" ? drItm["RevisionDate"].ToString() : "").Replace("'","''")+"','" +
				(drItm["RevisionComments"].ToString()!= "" ? drItm["RevisionComments"].ToString() : "").Replace("'","''")+"','"+
				(drItm["EquipmentLocation"].ToString()!= "" ? drItm["EquipmentLocation"].ToString() : "").Replace("'","''")+"',"+
				(drItm["MinAmbientTemp"].ToString()!= "" ? drItm["MinAmbientTemp"].ToString() : "")+ ","+
				(drItm["MaxAmbientTemp"].ToString()!= "" ? drItm["MaxAmbientTemp"].ToString() : "")+ ",'"+
				(drItm["AreaClassification"].ToString()!= "" ? drItm["AreaClassification"].ToString() : "").Replace("'","''")+ "','"+
				(drItm["CustomAreaClassification"].ToString()!= "" ? drItm["CustomAreaClassification"].ToString() : "").Replace("'","''")+"')";
			if(iResGuid == 0 || iResGuid ==-1)
			sQuery = sInsert;
			if(objclsCommon.ExecuteQuery(sQuery,conn,objTrans) == -1)
				return false;
			}

			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.ToString()); 
			}
			return true;

		}
        /// <summary>
        /// Inserts the item's Graph_L rows under the new id. Rank, valve model, trim type and Fl_Xt
        /// go in as quoted text, followed by the ten G_ values and the ten Fl_Xt_ values unquoted.
        /// </summary>
        private bool LoadGraph(DataTable tbNew, int iSelLItem, int iResGuid, int iNewLid, int iNewLineIndexId)
        {
            DataRow[] dr;
            string sCondition = "LineItemID in(" + iSelLItem.ToString() + ")";
            dr = tbNew.Select(sCondition);
            foreach (DataRow drGraph in dr)
            {
                // The twenty curve values are spliced unquoted, so each non-empty one must be
                // numeric.
                if (!IsNumericFields(drGraph, "G_10PERC", "G_20PERC", "G_30PERC", "G_40PERC", "G_50PERC",
                    "G_60PERC", "G_70PERC", "G_80PERC", "G_90PERC", "G_100PERC",
                    "Fl_Xt_10", "Fl_Xt_20", "Fl_Xt_30", "Fl_Xt_40", "Fl_Xt_50",
                    "Fl_Xt_60", "Fl_Xt_70", "Fl_Xt_80", "Fl_Xt_90", "Fl_Xt_100"))
                    return false;
                iNewLineId = iNewLid;

                sInsert = "INSERT INTO Graph_L (" + tbNew.Columns["Rank"].ColumnName + "," + tbNew.Columns["LineItemID"].ColumnName + "," + tbNew.Columns["ValveModel"].ColumnName + "," +
                    tbNew.Columns["TrimType"].ColumnName + ", " + tbNew.Columns["Fl_Xt"].ColumnName + ", " + tbNew.Columns["G_10PERC"].ColumnName + " ," +
                    tbNew.Columns["G_20PERC"].ColumnName + ", " + tbNew.Columns["G_30PERC"].ColumnName + " ," + tbNew.Columns["G_40PERC"].ColumnName + " ," +
                    tbNew.Columns["G_50PERC"].ColumnName + "," + tbNew.Columns["G_60PERC"].ColumnName + ", " + tbNew.Columns["G_70PERC"].ColumnName + ", " +
                    tbNew.Columns["G_80PERC"].ColumnName + ", " + tbNew.Columns["G_90PERC"].ColumnName + ", " + tbNew.Columns["G_100PERC"].ColumnName + "," +
                    tbNew.Columns["Fl_Xt_10"].ColumnName + ", " + tbNew.Columns["Fl_Xt_20"].ColumnName + ", " + tbNew.Columns["Fl_Xt_30"].ColumnName + ", " +
                    tbNew.Columns["Fl_Xt_40"].ColumnName + ", " + tbNew.Columns["Fl_Xt_50"].ColumnName + "," +
                    tbNew.Columns["Fl_Xt_60"].ColumnName + ", " + tbNew.Columns["Fl_Xt_70"].ColumnName + ", " + tbNew.Columns["Fl_Xt_80"].ColumnName + ", " +
                    tbNew.Columns["Fl_Xt_90"].ColumnName + ", " + tbNew.Columns["Fl_Xt_100"].ColumnName + " ) VALUES ('" +
                    (drGraph["Rank"].ToString() != "" ? drGraph["Rank"].ToString() : "").Replace("'", "''") + "'," +
                    iNewLineIndexId.ToString() + ",'" +
                    ( drGraph["ValveModel"].ToString()!= "" ? drGraph["ValveModel"].ToString() : ""  ).Replace("'", "''") + "','"+
                    ( drGraph["TrimType"].ToString()!= "" ? drGraph["TrimType"].ToString() : "" ).Replace("'", "''") + "','" +
                    ( drGraph["Fl_Xt"].ToString()!= "" ? drGraph["Fl_Xt"].ToString() : "" ).Replace("'","''") +"'," +
                    ( drGraph["G_10PERC"].ToString()!= "" ? drGraph["G_10PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_20PERC"].ToString()!= "" ? drGraph["G_20PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_30PERC"].ToString()!= "" ? drGraph["G_30PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_40PERC"].ToString()!= "" ? drGraph["G_40PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_50PERC"].ToString()!= "" ? drGraph["G_50PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_60PERC"].ToString()!= "" ? drGraph["G_60PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_70PERC"].ToString()!= "" ? drGraph["G_70PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_80PERC"].ToString()!= "" ? drGraph["G_80PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_90PERC"].ToString()!= "" ? drGraph["G_90PERC"].ToString() : "" ) + "," +
                    ( drGraph["G_100PERC"].ToString()!= "" ? drGraph["G_100PERC"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_10"].ToString()!= "" ? drGraph["Fl_Xt_10"].ToString() : "" )  + "," +
                    ( drGraph["Fl_Xt_20"].ToString()!= "" ? drGraph["Fl_Xt_20"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_30"].ToString()!= "" ? drGraph["Fl_Xt_30"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_40"].ToString()!= "" ? drGraph["Fl_Xt_40"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_50"].ToString()!= "" ? drGraph["Fl_Xt_50"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_60"].ToString()!= "" ? drGraph["Fl_Xt_60"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_70"].ToString()!= "" ? drGraph["Fl_Xt_70"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_80"].ToString()!= "" ? drGraph["Fl_Xt_80"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_90"].ToString()!= "" ? drGraph["Fl_Xt_90"].ToString() : "" ) + "," +
                    ( drGraph["Fl_Xt_100"].ToString()!= "" ? drGraph["Fl_Xt_100"].ToString() : "") +")";
                if (iResGuid == 0 || iResGuid == -1)
                    sQuery = sInsert;
                if (objclsCommon.ExecuteQuery(sQuery, conn, objTrans) == -1)
                    return false;
            }
            return true;

        }
		/// <summary>
		/// Clears the captions of the labels, group box, check box and buttons, and sets the legend
		/// message text. Any exception is reported with this method's name.
		/// </summary>
		private void SetUILanguage()
		{
			try
			{
				lblImportFile.Text=string.Empty;
				grbImportFileDetail.Text=string.Empty;
				lblProject.Text=string.Empty;
				chkSelectAll.Text=string.Empty;
				lblItemDescription.Text=string.Empty;
				btnImport.Text=string.Empty;
				btnClose.Text=string.Empty;
				lblMessage.Text="Indicates that the Line Item Description Exists within the project. Please enter an alternate Line Item Description. ";

			}
			catch(Exception exp)
			{
				frmMsgBox.Show(exp.Message+"frmImport:SetUILanguage",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}


		/// <summary>
		/// Builds the controls and keeps the project box disabled; LoadProject enables it briefly
		/// only to write into it.
		/// </summary>
		public frmImportNew()
		{
			InitializeComponent();
			this.txtProject.Enabled=false;
		}

		

		/// <summary>
		/// Lets the user choose a file. The path is stored and the grid filled only when the file
		/// passes the name check and the XML parse and contains a LineIndex table; afterwards every
		/// row is ticked.
		/// </summary>
		private void btnImportFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataSet dsXMLData=new DataSet();	
				OpenFileDialog openFileDialog=new OpenFileDialog();
				openFileDialog.Title=objclmelvoLinVeriables.G_sAppTitle;
				openFileDialog.Filter=objclmelvoLinVeriables.G_sAppTitle+" (.xml)|*.xml";
				// The dialog result is not tested. On cancel FileName stays empty, so neither
				// branch below shows anything.
				openFileDialog.ShowDialog();
				// The upper-cased path must contain XML somewhere, which the .xml filter normally
				// ensures.
				if(openFileDialog.FileName != "" && openFileDialog.FileName.ToUpper().ToString().Contains("XML"))
				{
					if(IsValidXMl(openFileDialog.FileName.ToString())==true)
					{					
						// Read into a DataSet only to confirm that the LineIndex table exists; the
						// DataSet is not used after this.
						dsXMLData.ReadXml(openFileDialog.FileName.ToString());
						if(dsXMLData.Tables["LineIndex"]==null)
							frmMsgBox.Show("Please Select Valid Xml File..! ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
						else
						{
							// Stored before LoadProject, which reads the path back from this box.
							txtImportFile.Text=openFileDialog.FileName;
							LoadProject();
						}
					}
					else
					{
						frmMsgBox.Show("Please select Valid Xml file...! ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
					}
					// Setting Checked to its current value raises no event, so it is cleared
					// first. The second assignment then always raises CheckedChanged and ticks
					// every row, even after a rejected file.
					chkSelectAll.Checked=false;
					chkSelectAll.Checked=true;
				}
				else
				{
					if(openFileDialog.FileName != "" && !openFileDialog.FileName.ToUpper().ToString().Contains("XML"))
					{
						frmMsgBox.Show("The file you are Importing is not in the correct format.....!\nPlease select Valid Xml file ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
					}
				}

			}
			catch(Exception exp)
			{
				frmMsgBox.Show("frmImportNew : btnImportFile_Click - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}

		/// <summary>
		/// Runs for each row as the grid paints, because FetchRowStyles is on. It makes the row
		/// current to read the hidden IsExist column, and tints rows marked Y in the same Bisque
		/// colour as the legend label.
		/// </summary>
		private void grdItem_FetchRowStyle(object sender, C1.Win.C1TrueDBGrid.FetchRowStyleEventArgs e)
		{
			grdItem.Row= e.Row;
			if(grdItem.Columns[4].Value.ToString().Trim()=="Y")
			{
					e.CellStyle.BackColor =System.Drawing.Color.Bisque;
			}
			// Resets the current cell to the first row and column, then moves focus to the Import
			// button.
			grdItem.Row=0;
			grdItem.Col=0;
			grdItem.Focus();
			this.btnImport.Focus();
		}

		/// <summary>
		/// After a click, counts the ticked rows in the grid's bound table and keeps Select All in
		/// step: all ticked ticks it, and anything less unticks it without clearing the rows.
		/// </summary>
		private void grdItem_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int iSelRow = 0;
			bFlagGrdLinChk = true;
			// Ends any active cell edit before the bound table is read.
			grdItem.EditActive = false;

			DataTable dtMain = new DataTable();
			dtMain = (DataTable)grdItem.DataSource;
			for(int i = 0; i<dtMain.Rows.Count;i++)
			{
                // Empty checkbox text counts as unticked and is never passed to Convert.ToBoolean.
                if (!string.IsNullOrEmpty(dtMain.Rows[i][0].ToString())  && Convert.ToBoolean(dtMain.Rows[i][0])== true)
					iSelRow = iSelRow+1;
			}
			// An empty grid has 0 of 0 rows ticked, which ticks Select All.
			if(iSelRow == dtMain.Rows.Count)
				chkSelectAll.Checked = true;
			else
			{
				// Lowering the flag first makes CheckedChanged skip its clear-all branch, so the
				// user's individual ticks remain.
				bFlagGrdLinChk = false;
				chkSelectAll.Checked = false;
			}
		}

		/// <summary>
		/// Prepares the form: stores the project connection string, binds an empty grid so the
		/// column layout exists before any file is chosen, records the tree's node count in j, and
		/// opens conn for the loaders.
		/// </summary>
		private void frmImportNew_Load(object sender, System.EventArgs e)
		{
			
			try
			{
				objfrmImport.MdiParent=(Form)(MDIMain)objfrmImport.MdiParent;
				
				connstr = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
				DataTable Dt = new DataTable();
				// An empty table with the full schema, so CreatDataGrid's index-based column
				// settings have columns to act on.
				Dt = CreateGridDatatable();
				CreatDataGrid(Dt);
				chkSelectAll.Checked=false;
				txtImportFile.Enabled=false;
				// Item nodes under the first tree node before any import; LoadToAccess subtracts
				// this from the post-import count.
				j = objMDIMain.tvw_ProjInfo.Nodes[0].Nodes.Count;
				conn.ConnectionString = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
				// Stays open for the life of the form; the table loaders insert through it.
				conn.Open();

			}
			catch(Exception exp)
			{
				frmMsgBox.Show("frmImportNew : frmImportNew_Load - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}

		/// <summary>
		/// Ticking the box ticks every row. Unticking clears every row only when bFlagGrdLinChk is
		/// true, meaning the user unticked it rather than grdItem_MouseClick.
		/// </summary>
		private void chkSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.chkSelectAll.Checked)
				{
					for(int i=0;i<grdItem.RowCount;i++)
					{
						grdItem.Row = i;
						// Each write goes to the current row, so the row is made current first.
						grdItem.Columns[0].Value= true;
						bFlagGrdLinChk = true;
					}
					
				}
				else
				{
					if(bFlagGrdLinChk == true && chkSelectAll.Checked == false)
					{
						for(int i=0;i<grdItem.RowCount;i++)
						{
							grdItem.Row = i;
							grdItem.Columns[0].Value= false;
						}
					}
				}
			}
			catch(Exception exp)
			{
				frmMsgBox.Show("frmImportNew : chkSelectAll_CheckedChanged - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
			}
		}

		/// <summary>
		/// Checks that a file and at least one row are chosen, reloads the file, matches its
		/// privilege against the installation's, rejects files whose version IsHigherVersion flags,
		/// and otherwise hands the DataSet to LoadToAccess. The button stays disabled until the
		/// handler finishes.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			DataSet dsXMLData=new DataSet();
            DataSet dsLinIndx=new DataSet();
			string[] sArr=new string[2];
			char[] splitchar = {'#'};
			this.btnImport.Enabled=false;
			try
			{
				try
				{
					if(this.txtImportFile.Text.Trim().ToString()!="")
					{
					if(IsLineItemSel() == true)
					{
					// The file is read again from the stored path, separately from the check made
					// when browsing.
					dsXMLData.ReadXml(txtImportFile.Text.Trim().ToString());

						string sSQuery = "SELECT PrivilegeID FROM Privilege_Ref";
						// Installation privilege from the input database's Privilege_Ref table.
						int ProdLine = Convert.ToInt32(objclsCommon.GetQueryValue(sSQuery, objclmelvoLinVeriables.sInputConnString));

						// An installation privilege of 3 imports any file. Otherwise a file
						// privilege of 3 imports, a different file privilege shows the privilege
						// message, and a matching one imports. Each importing path first requires
						// IsHigherVersion to return false for the file's version; when it returns
						// true, a message is shown and the form closes.
						if(ProdLine==3)
						{
							// The file must have a PROJECT_INFORMATION table with at least one
							// row; otherwise the exception lands in the catch below.
							if(objclsUpgrade.IsHigherVersion(dsXMLData.Tables["PROJECT_INFORMATION"].Rows[0]["Version"].ToString())==false)
								LoadToAccess(dsXMLData);
							else
							{
								frmMsgBox.Show("File contains configurations created using application version prior to v1.0.0 dated 3/Oct/2012 cannot be imported.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
								this.Close();
							}
						}
						else if(Convert.ToInt32(dsXMLData.Tables["PROJECT_INFORMATION"].Rows[0]["PrivilageID"])==3)
						{
							if(objclsUpgrade.IsHigherVersion(dsXMLData.Tables["PROJECT_INFORMATION"].Rows[0]["Version"].ToString())==false)
								LoadToAccess(dsXMLData);
							else
							{
								frmMsgBox.Show("File contains configurations created using application version prior to v1.0.0 dated 3/Oct/2012 cannot be imported.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
								this.Close();
							}
						}
						else if(Convert.ToInt32(dsXMLData.Tables["PROJECT_INFORMATION"].Rows[0]["PrivilageID"])!=ProdLine)
						{
							// Shows the privilege-specific message; nothing is imported.
							frmMsgBox.Show("",frmMsgBox.Buttons.OK,frmMsgBox.MsgFor.Privilege);
						}
						else
						{
							if (objclsUpgrade.IsHigherVersion(dsXMLData.Tables["PROJECT_INFORMATION"].Rows[0]["Version"].ToString()) == false)
								LoadToAccess(dsXMLData);
							else
							{
								frmMsgBox.Show("File contains configurations created using application version prior to v1.0.0 dated 3/Oct/2012 cannot be imported.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
								this.Close();
							}
						}
                        
					}
					else
						frmMsgBox.Show("Please Select LineItem... ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
					}
					else
					frmMsgBox.Show("Please select file to Import... ",frmMsgBox.Buttons.OK,frmMsgBox.Icons.Info);
					// Both DataSets are released whether or not anything was imported.
					dsLinIndx.Dispose();
                    dsLinIndx = null;
					dsXMLData.Dispose();
					dsXMLData = null;
 
				}
				catch(Exception exp)
				{
					frmMsgBox.Show("frmImportNew : btnImport_Click - "+exp.Message,frmMsgBox.Buttons.OK,frmMsgBox.Icons.Error);	
				}
			}
			finally
			{
				// Re-enables Import even when an exception escaped the inner handler.
				btnImport.Enabled=true;
			}
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			
		}

		/// <summary>
		/// Adds to the file table, by name, every column of the reference schema's matching table
		/// that the file lacks, so the loaders' column lookups by name succeed. Added columns go at
		/// the end and hold no values.
		/// </summary>
		private void IsValidTableVersion(ref DataTable tbXml,string sTableName)
		{
			DataColumn dc;
			DataSet dsXmlDefaultData=new DataSet();
			DataTable tbXmlDefault =new DataTable();
			int iCount=0;
			// The reference schema is read from the XmlSchema folder under sDBPath on every call,
			// so once per table for each imported item.
			dsXmlDefaultData.ReadXml(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath+"\\XmlSchema\\xmldata.xsd");
			
			// An unrecognised name leaves tbXmlDefault as an empty table, and nothing is added.
			if(sTableName=="LineIndex")
				tbXmlDefault = dsXmlDefaultData.Tables["LineIndex"];
			else if(sTableName=="Selection")
				tbXmlDefault =dsXmlDefaultData.Tables["Selection"];
			else if(sTableName=="SERVICECONDITION")
				tbXmlDefault =dsXmlDefaultData.Tables["SERVICECONDITION"];
			else if(sTableName=="Accessory")
				tbXmlDefault =dsXmlDefaultData.Tables["Accessory"];
			else if(sTableName=="Actuator")
				tbXmlDefault =dsXmlDefaultData.Tables["Actuator"];
            else if (sTableName == "Factory_Notes")
                tbXmlDefault = dsXmlDefaultData.Tables["Factory_Notes"];
			else if(sTableName=="Material")
				tbXmlDefault =dsXmlDefaultData.Tables["Material"];
			else if(sTableName=="ItemInfo")
				tbXmlDefault =dsXmlDefaultData.Tables["ItemInfo"];
            else if (sTableName == "Graph_L")
                tbXmlDefault = dsXmlDefaultData.Tables["Graph_L"];
			// iCount is a cursor into the file's columns. An added column is appended at the end,
			// so the cursor is stepped back and then forward, staying where it was. With reference
			// columns A, B, C and file columns A, C: A matches and the cursor moves to 1; B
			// differs from C and is missing, so it is appended and the cursor stays at 1; C then
			// matches.
			foreach(DataColumn d in tbXmlDefault.Columns)
			{
				if(d.Caption !=tbXml.Columns[iCount].Caption)
				{
					if(!(tbXml.Columns.Contains(d.Caption)))
					{
						dc=new DataColumn();
						dc=d;
						// The new column gets only the name, with the default string type, not the
						// reference column's type.
						tbXml.Columns.Add(dc.Caption.ToString());
						iCount--;
					}
				}
				if(iCount <tbXml.Columns.Count)
					iCount++;
			}
		}

		private void frmImportNew_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 help. When the Help folder exists the help file opens at a fixed topic id;
			// otherwise the same path is handed to the shell.
			if(Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath+"\\Help"))
				Help.ShowHelp(this, (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath+@"\Help\Calrivan_Help.chm"), HelpNavigator.TopicId, "17");
			else
			{
				try
				{
					System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath+"\\Help\\Calrivan_Help.chm");
				}
				catch(Exception ex)
				{
					frmMsgBox.Show("frmImportNew : frmImportNew_HelpRequested -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}

		}

		/// <summary>
		/// Rebuilds Actuator and Accessory for every item in the project: it deletes all their
		/// rows, upgrades Actuator's columns, then inserts one default row per LineItemID. It works
		/// through the project connection string, not conn or objTrans.
		/// </summary>
		public void updateTable()
		{
			string sQuery = "";
			// The ids are captured before the deletes, so every existing item gets its default
			// rows back.
			sQuery = "select LineItemID from Lineindex";
			DataTable dtLId = objclsCommon.FillDataTable(sQuery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

			sQuery = "delete * from Actuator";
			objclsCommon.ExecuteQuery(sQuery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
			sQuery = "delete * from Accessory";
			objclsCommon.ExecuteQuery(sQuery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
			
			//Upgrade Actuator table.....
			objclsUpgrade.UpgradeColumnForTable("Actuator");
			SetDefaultValueForTable("Actuator",dtLId);
			SetDefaultValueForTable("Accessory",dtLId);
			

		}
		/// <summary>
		/// The same rebuild for SELECTION: all rows deleted, columns upgraded, then one default row
		/// per LineItemID.
		/// </summary>
		public void updateSelectionTable()
		{
			string sQuery = "";
			sQuery = "select LineItemID from Lineindex";
			DataTable dtLId = objclsCommon.FillDataTable(sQuery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

			sQuery = "delete * from SELECTION";
			objclsCommon.ExecuteQuery(sQuery,melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

			objclsUpgrade.UpgradeColumnForTable("SELECTION");
			SetDefaultValueForTable("SELECTION",dtLId);
		}
		/// <summary>
		/// Inserts one row per id in sLineItemID into sTablename, with LineItemID set and every
		/// other value produced by the MDI form's getValues for that table.
		/// </summary>
		public void SetDefaultValueForTable(string sTablename,DataTable sLineItemID)
		{
            // WHERE 1=0 returns no rows but gives the table's columns, which act as the template
            // row.
            string archiveQuery = "SELECT * FROM " + sTablename + " WHERE 1=0";
            DataTable archiveSchemaTable = objclsCommon.FillDataTable(archiveQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            int i = 0;
            while (i < sLineItemID.Rows.Count)
            {
                try
                {
                    // The template holds exactly one row per pass, so the inner loop below runs
                    // once and Rows[0] is the row just added.
                    archiveSchemaTable.Rows.Add();
                    archiveSchemaTable.Rows[0]["LineItemID"] = sLineItemID.Rows[i]["LineItemID"];
                    string sfield = objMDIMain.GetFields(archiveSchemaTable);
                    foreach (DataRow dr in archiveSchemaTable.Rows)
                    {
                        DataTable dtNew = archiveSchemaTable.Clone();
                        DataRow dr1 = dtNew.NewRow();
                        for (int col = 0; col < dtNew.Columns.Count; col++)
                        {
                            dr1[col] = dr[col];
                        }
                        dtNew.Rows.Add(dr1);
                        string sValue = objMDIMain.getValues(dtNew, Convert.ToInt32(archiveSchemaTable.Rows[0]["LineItemID"]));
                        string sInertQuery = "Insert into " + sTablename + " ( " + sfield + ") Values (" + sValue + " )";
                        objclsCommon.ExecuteQuery(sInertQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    }
                    // Cleared so the next id starts again from a single row.
                    archiveSchemaTable.Rows.Clear();
                }
                catch (System.Exception func)
                {
                    // A failure for one id is shown, and the loop moves on to the next id.
                    MessageBox.Show(func.ToString());
                }
                i++;
            }
		}

		/// <summary>
		/// Disposes the designer components when disposing, then lets the base form dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: builds the controls, hides the revision-options group, and wires Load,
		/// HelpRequested, the grid's MouseClick and FetchRowStyle, the Browse, Import and Close
		/// buttons and the Select All box to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportNew));
			this.collapsiblePanel4 = new OVT.CustomControls.CollapsiblePanel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnClose = new C1.Win.C1Input.C1Button();
			this.btnImport = new C1.Win.C1Input.C1Button();
			this.lblImportFile = new System.Windows.Forms.Label();
			this.txtImportFile = new C1.Win.C1Input.C1TextBox();
			this.grbImportFileDetail = new System.Windows.Forms.GroupBox();
			this.lblItemDescription = new System.Windows.Forms.Label();
			this.txtProject = new C1.Win.C1Input.C1TextBox();
			this.grdItem = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
			this.lblMessage = new System.Windows.Forms.Label();
			this.grbRivisionOptions = new System.Windows.Forms.GroupBox();
			this.rbWithoutRivision = new System.Windows.Forms.RadioButton();
			this.rbWithRivision = new System.Windows.Forms.RadioButton();
			this.lblLegend = new System.Windows.Forms.Label();
			this.chkSelectAll = new System.Windows.Forms.CheckBox();
			this.lblProject = new System.Windows.Forms.Label();
			this.btnImportFile = new C1.Win.C1Input.C1Button();
			this.collapsiblePanel4.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).BeginInit();
			this.grbImportFileDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtProject)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
			this.grbRivisionOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// collapsiblePanel4
			// 
			this.collapsiblePanel4.BackColor = System.Drawing.Color.Transparent;
			this.collapsiblePanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.collapsiblePanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.collapsiblePanel4.Controls.Add(this.panel5);
			this.collapsiblePanel4.HeaderFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.collapsiblePanel4.HeaderImage = null;
			this.collapsiblePanel4.HeaderLeftColor = System.Drawing.Color.FromArgb(215, 24, 42);
			this.collapsiblePanel4.HeaderRightColor = System.Drawing.Color.FromArgb(215, 24, 42);
			this.collapsiblePanel4.HeaderText = "collapsiblePanel4";
			this.collapsiblePanel4.HeaderTextColor = System.Drawing.Color.Transparent;
			this.collapsiblePanel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.collapsiblePanel4.IsCollapsible = false;
			this.collapsiblePanel4.Location = new System.Drawing.Point(-1, 0);
			this.collapsiblePanel4.Name = "collapsiblePanel4";
			this.collapsiblePanel4.ShowHeaderSeparator = false;
			this.collapsiblePanel4.Size = new System.Drawing.Size(554, 368);
			this.collapsiblePanel4.TabIndex = 23;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Controls.Add(this.btnClose);
			this.panel5.Controls.Add(this.btnImport);
			this.panel5.Controls.Add(this.lblImportFile);
			this.panel5.Controls.Add(this.txtImportFile);
			this.panel5.Controls.Add(this.grbImportFileDetail);
			this.panel5.Controls.Add(this.btnImportFile);
			this.panel5.Location = new System.Drawing.Point(-1, 16);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(565, 367);
			this.panel5.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClose.Location = new System.Drawing.Point(468, 313);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(67, 28);
			this.btnClose.TabIndex = 707;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnImport
			// 
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);
			this.btnImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnImport.Location = new System.Drawing.Point(392, 313);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(67, 28);
			this.btnImport.TabIndex = 706;
			this.btnImport.Text = "Import";
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// lblImportFile
			// 
			this.lblImportFile.AutoSize = true;
			this.lblImportFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImportFile.Location = new System.Drawing.Point(19, 18);
			this.lblImportFile.Name = "lblImportFile";
			this.lblImportFile.Size = new System.Drawing.Size(99, 13);
			this.lblImportFile.TabIndex = 18;
			this.lblImportFile.Text = "Import Xml  File";
			// 
			// txtImportFile
			// 
			this.txtImportFile.AutoSize = false;
			this.txtImportFile.BackColor = System.Drawing.Color.White;
			this.txtImportFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtImportFile.Location = new System.Drawing.Point(131, 15);
			this.txtImportFile.Name = "txtImportFile";
			this.txtImportFile.ReadOnly = true;
			this.txtImportFile.ShortcutsEnabled = false;
			this.txtImportFile.ShowContextMenu = false;
			this.txtImportFile.Size = new System.Drawing.Size(325, 19);
			this.txtImportFile.TabIndex = 15;
			this.txtImportFile.Tag = null;
			this.txtImportFile.TextDetached = true;
			this.txtImportFile.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
			// 
			// grbImportFileDetail
			// 
			this.grbImportFileDetail.BackColor = System.Drawing.Color.Transparent;
			this.grbImportFileDetail.Controls.Add(this.lblItemDescription);
			this.grbImportFileDetail.Controls.Add(this.txtProject);
			this.grbImportFileDetail.Controls.Add(this.grdItem);
			this.grbImportFileDetail.Controls.Add(this.lblMessage);
			this.grbImportFileDetail.Controls.Add(this.grbRivisionOptions);
			this.grbImportFileDetail.Controls.Add(this.lblLegend);
			this.grbImportFileDetail.Controls.Add(this.chkSelectAll);
			this.grbImportFileDetail.Controls.Add(this.lblProject);
			this.grbImportFileDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grbImportFileDetail.Location = new System.Drawing.Point(4, 37);
			this.grbImportFileDetail.Name = "grbImportFileDetail";
			this.grbImportFileDetail.Size = new System.Drawing.Size(545, 311);
			this.grbImportFileDetail.TabIndex = 12;
			this.grbImportFileDetail.TabStop = false;
			this.grbImportFileDetail.Text = "  Import File Details";
			// 
			// lblItemDescription
			// 
			this.lblItemDescription.AutoSize = true;
			this.lblItemDescription.Location = new System.Drawing.Point(13, 72);
			this.lblItemDescription.Name = "lblItemDescription";
			this.lblItemDescription.Size = new System.Drawing.Size(102, 13);
			this.lblItemDescription.TabIndex = 8;
			this.lblItemDescription.Text = "Item Description";
			// 
			// txtProject
			// 
			this.txtProject.BackColor = System.Drawing.Color.White;
			this.txtProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProject.Location = new System.Drawing.Point(127, 22);
			this.txtProject.Name = "txtProject";
			this.txtProject.Size = new System.Drawing.Size(325, 19);
			this.txtProject.TabIndex = 7;
			this.txtProject.Tag = null;
			this.txtProject.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
			// 
			// grdItem
			// 
			this.grdItem.AllowSort = false;
			this.grdItem.BackColor = System.Drawing.Color.White;
			this.grdItem.CaptionHeight = 17;
			this.grdItem.ExtendRightColumn = true;
			this.grdItem.GroupByCaption = "Drag a column header here to group by that column";
			this.grdItem.Images.Add(((System.Drawing.Image)(resources.GetObject("grdItem.Images"))));
			this.grdItem.Location = new System.Drawing.Point(124, 72);
			this.grdItem.Name = "grdItem";
			this.grdItem.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.grdItem.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.grdItem.PreviewInfo.ZoomFactor = 75D;
			this.grdItem.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdItem.PrintInfo.PageSettings")));
			this.grdItem.RowHeight = 15;
			this.grdItem.Size = new System.Drawing.Size(406, 194);
			this.grdItem.TabIndex = 6;
			this.grdItem.Text = "c1TrueDBGrid1";
			this.grdItem.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Black;
			this.grdItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdItem_MouseClick);
			this.grdItem.FetchRowStyle += new C1.Win.C1TrueDBGrid.FetchRowStyleEventHandler(this.grdItem_FetchRowStyle);
			this.grdItem.PropBag = resources.GetString("grdItem.PropBag");
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(179, 153);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(328, 37);
			this.lblMessage.TabIndex = 17;
			this.lblMessage.Text = "label1";
			// 
			// grbRivisionOptions
			// 
			this.grbRivisionOptions.Controls.Add(this.rbWithoutRivision);
			this.grbRivisionOptions.Controls.Add(this.rbWithRivision);
			this.grbRivisionOptions.Location = new System.Drawing.Point(115, 205);
			this.grbRivisionOptions.Name = "grbRivisionOptions";
			this.grbRivisionOptions.Size = new System.Drawing.Size(282, 49);
			this.grbRivisionOptions.TabIndex = 5;
			this.grbRivisionOptions.TabStop = false;
			this.grbRivisionOptions.Text = "Rivision Options";
			this.grbRivisionOptions.Visible = false;
			// 
			// rbWithoutRivision
			// 
			this.rbWithoutRivision.AutoSize = true;
			this.rbWithoutRivision.Location = new System.Drawing.Point(150, 20);
			this.rbWithoutRivision.Name = "rbWithoutRivision";
			this.rbWithoutRivision.Size = new System.Drawing.Size(116, 17);
			this.rbWithoutRivision.TabIndex = 1;
			this.rbWithoutRivision.TabStop = true;
			this.rbWithoutRivision.Text = "Without Rivision";
			this.rbWithoutRivision.UseVisualStyleBackColor = true;
			// 
			// rbWithRivision
			// 
			this.rbWithRivision.AutoSize = true;
			this.rbWithRivision.Location = new System.Drawing.Point(32, 20);
			this.rbWithRivision.Name = "rbWithRivision";
			this.rbWithRivision.Size = new System.Drawing.Size(98, 17);
			this.rbWithRivision.TabIndex = 0;
			this.rbWithRivision.TabStop = true;
			this.rbWithRivision.Text = "With Rivision";
			this.rbWithRivision.UseVisualStyleBackColor = true;
			// 
			// lblLegend
			// 
			this.lblLegend.AutoSize = true;
			this.lblLegend.BackColor = System.Drawing.Color.Bisque;
			this.lblLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLegend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblLegend.Location = new System.Drawing.Point(147, 153);
			this.lblLegend.Name = "lblLegend";
			this.lblLegend.Size = new System.Drawing.Size(25, 15);
			this.lblLegend.TabIndex = 16;
			this.lblLegend.Text = "    ";
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.AutoSize = true;
			this.chkSelectAll.Location = new System.Drawing.Point(127, 49);
			this.chkSelectAll.Name = "chkSelectAll";
			this.chkSelectAll.Size = new System.Drawing.Size(79, 17);
			this.chkSelectAll.TabIndex = 2;
			this.chkSelectAll.Text = "Select All";
			this.chkSelectAll.UseVisualStyleBackColor = true;
			this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
			// 
			// lblProject
			// 
			this.lblProject.AutoSize = true;
			this.lblProject.Location = new System.Drawing.Point(15, 24);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(84, 13);
			this.lblProject.TabIndex = 0;
			this.lblProject.Text = "Project Name";
			// 
			// btnImportFile
			// 
			this.btnImportFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportFile.Location = new System.Drawing.Point(471, 14);
			this.btnImportFile.Name = "btnImportFile";
			this.btnImportFile.Size = new System.Drawing.Size(58, 19);
			this.btnImportFile.TabIndex = 11;
			this.btnImportFile.Text = "Browse";
			this.btnImportFile.UseVisualStyleBackColor = true;
			this.btnImportFile.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
			this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
			// 
			// frmImportNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(551, 366);
			this.Controls.Add(this.collapsiblePanel4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImportNew";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import";
			this.Load += new System.EventHandler(this.frmImportNew_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmImportNew_HelpRequested);
			this.collapsiblePanel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).EndInit();
			this.grbImportFileDetail.ResumeLayout(false);
			this.grbImportFileDetail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtProject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
			this.grbRivisionOptions.ResumeLayout(false);
			this.grbRivisionOptions.PerformLayout();
			this.ResumeLayout(false);

		}

	}
}
