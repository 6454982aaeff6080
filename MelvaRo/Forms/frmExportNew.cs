/*
 * Shows the open project's name and the latest revision of each line item in a tick-box grid
 * sorted by Rank, then writes the project details and each ticked item's data into one XML file.
 * fillDataGrid must be called before the grid holds anything. btnBwose_Click puts the target path
 * in txtFileName and btnExport_Click reads it; the text "Click on button to get location" there
 * means no location has been chosen. Grid column 0 holds each row's tick, and the select-all box
 * and grid clicks keep the ticks and chkSelectAll in step through the shared flag field. The XML
 * is built by hand as text, one element per database column, from OLE DB readers over the project
 * database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;
using System.Web;


namespace MelvaRo.Forms
{
	public partial class frmExportNew : Form
	{
		DataSet dsLineItem = new DataSet();
		DataTable dtLineItem = new DataTable();
		/// <summary>
		/// Ticked-row tally for btnExport_Click; the mouse-click handlers declare their own local
		/// cnt, which hides this field.
		/// </summary>
		int cnt = 0;
		int iProductid = 0;
		bool flagLineItem = true;
		/// <summary>
		/// Set by btnExport_Click when at least one row is ticked, and cleared at the end of every
		/// click so each export checks the selection again.
		/// </summary>
		bool flagTemplate = false;
		/// <summary>
		/// When false, unticking chkSelectAll leaves the row ticks as they are; the grid click
		/// handler clears it before unticking the box for a partial selection.
		/// </summary>
		bool flag = true;
		string sProductName = string.Empty;
		
		
		public frmExportNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtFileName.Enabled = false;
			this.grdItem.FetchRowStyles = true;
		}

		#region Methods
		
		/// <summary>
		/// Public entry point that loads the grid; nothing in this form calls it, so the grid stays
		/// empty until a caller does.
		/// </summary>
		public void fillDataGrid()
		{
			fillDataGridLineItem();
		}

		private void fillDataGridLineItem()
		{
			txtProject.ReadOnly = true;
			txtProject.Enabled = false;
			
			try
			{
				// IIF/ISNULL turns a null ProjectName into an empty string before it reaches the
				// text box.
				txtProject.Text = clsObjectClass.objclsCommon.GetQueryValue("SELECT IIF(ISNULL(ProjectName),'',ProjectName) FROM Project_Info", melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString).ToString();
				// The correlated subquery keeps, for each LineItemID, only the row whose Revision
				// equals that item's highest, e.g. an item stored at revisions 0, 1 and 2
				// contributes only its revision 2 row; the leading '' column becomes the
				// status-image column and ProductType is a placeholder filled below.
				string LineItemquery = "SELECT '',ConfigStatus,LineItemID,ProductID,'' as ProductType,LineItemDescription,LineItemGUID,Revision,BrandID, BrandID ,StatusChars,Rank"
					+ "  FROM LineIndex maxrevision"
					+ " WHERE maxrevision.Revision=(SELECT MAX(rt.Revision)"
					+ " FROM LineIndex rt"
					+ " WHERE rt.LineItemID = maxrevision.LineItemID"
					+ " ORDER BY  maxrevision.LineItemID) ORDER BY  maxrevision.LineItemID ";
				// Clearing first keeps the result at Tables[0] when the grid is loaded again.
				this.dsLineItem.Tables.Clear();
				this.dsLineItem.Tables.Add(clsObjectClass.objclsCommon.FillDataTable(LineItemquery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
				this.dtLineItem = createGridDatatable();
				// Inserted at ordinal 0 so the Boolean tick becomes grid column 0, which every
				// tick loop reads through Columns[0]; this also shifts ConfigStatus to index 2,
				// matching e_LineItem.ConfigStatus.
				DataColumn cnew = new DataColumn(" ", Type.GetType("System.Boolean"));
				this.dsLineItem.Tables[0].Columns.Add(cnew);
				this.dsLineItem.Tables[0].Columns[" "].SetOrdinal(0);

				DataTable dttemp = dsLineItem.Tables[0].Clone();
				dttemp = dsLineItem.Tables[0].Copy();
				DataTable tableSorted = new DataTable();
				tableSorted = dsLineItem.Tables[0].Clone();

				// ProductType is filled with the description looked up from the row's BrandID, and
				// the stored HTML-encoded description is decoded for display before the row is
				// copied into tableSorted.
				foreach (DataRow drow in dttemp.Rows)
				{
					iProductid = Convert.ToInt32(drow["BrandID"]);
					sProductName = clsObjectClass.objclsCommon.GetProductTypeDescriptionFromId(iProductid);
					drow["LineItemDescription"] = HttpUtility.HtmlDecode(drow["LineItemDescription"].ToString());
					drow["ProductType"] = sProductName;
					tableSorted.ImportRow(drow);

				}
				//Sort Data using DefaultView
				DataView dv = tableSorted.DefaultView;
				// Sorting through the DefaultView and ToTable makes the grid order follow Rank
				// instead of LineItemID, since the grid itself has AllowSort off.
				dv.Sort = "Rank";
				tableSorted = dv.ToTable();
				this.grdItem.DataSource = tableSorted.Copy();
				string widths = "";
				string alignment = "";
				string cwidth = "";
				clsProjetcInfo objProj = new clsProjetcInfo();
				// Locking keeps the status, ID, type, brand and description cells read-only while
				// column 0 stays editable for ticking; hidden columns remain in the data source,
				// where btnExport_Click reads LineItemID.
				this.grdItem.Splits[0].DisplayColumns["ConfigStatus"].AllowSizing = false;
				this.grdItem.Splits[0].DisplayColumns["ConfigStatus"].Locked = true;
				this.grdItem.Splits[0].DisplayColumns["LineItemID"].Locked = true;
				this.grdItem.Splits[0].DisplayColumns["ProductType"].Locked = true;
				this.grdItem.Splits[0].DisplayColumns["BrandID"].Locked = true;
				this.grdItem.Splits[0].DisplayColumns[1].Locked = true;
				this.grdItem.Splits[0].DisplayColumns["LineItemDescription"].Locked = true;
				this.grdItem.Splits[0].DisplayColumns["ProductID"].Visible = false;
				this.grdItem.Splits[0].DisplayColumns["Revision"].Visible = false;
				this.grdItem.Splits[0].DisplayColumns["LineItemGUID"].Visible = false;
				this.grdItem.Splits[0].DisplayColumns["StatusChars"].Visible = false;
				// Only column 1 raises FetchCellStyle, which is where grdItem_FetchCellStyle draws
				// the status image.
				this.grdItem.Splits[0].DisplayColumns[1].FetchStyle= true;

				for (int colCtrl = 0; colCtrl < this.grdItem.Columns.Count; colCtrl++)
				{
					this.grdItem.Splits[0].DisplayColumns[colCtrl].Style.HorizontalAlignment = AlignHorzEnum.Center;
					this.grdItem.Splits[0].DisplayColumns[colCtrl].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
					this.grdItem.Splits[0].DisplayColumns[colCtrl].AllowSizing = false;
				}
				// Columns[0].Value reads and writes the current row, so each loop moves
				// grdItem.Row first; every row starts ticked, matching chkSelectAll's Checked
				// default.
				for (int iCtr = 0; iCtr < this.grdItem.RowCount; iCtr++)
				{
					grdItem.Row = iCtr;
					grdItem.Columns[0].Value = true;
				}

				// Comma lists with one slot per grid column, handed to setXArrayTdb; in the first,
				// slot 3 "Sr. No." lines up with LineItemID, slot 5 "Brand" with ProductType and
				// slot 6 with LineItemDescription.
				widths = ",,,Sr. No.,,Brand,Line Item Description,,,,,,";
				cwidth= "2,2,0,6,0,12,6,0,0,0,0,0,0";
				alignment ="10,1,0,10,0,10,8,0,0,0,0,0";

				objProj.setXArrayTdb(this.grdItem, widths, cwidth, alignment);
				Application.DoEvents();
				objProj = null;
				this.grdItem.Row = 0;
				this.grdItem.Col = 0;
				this.grdItem.Focus();
				dttemp.Dispose();
				dttemp = null;
				tableSorted = null;
				
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmExportNew : fillDataGridLineItem - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		#endregion Methods

		/// <summary>
		/// A cancelled dialog or a name without XML leaves txtFileName empty, which btnExport_Click
		/// answers with its "valid .xml file" message.
		/// </summary>
		private void browse_Click(object sender, EventArgs e)
		{
			txtFileName.Enabled = true;
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.DefaultExt = ".xml";
			saveFileDialog1.Filter = "XML Files(*.xml)|*.xml";
			if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
			{
				saveFileDialog1.FileName = "";
			}
			if (saveFileDialog1.FileName != "")
			{
				if (!saveFileDialog1.FileName.ToUpper().ToString().Contains("XML"))
				{
					saveFileDialog1.FileName = "";
				}
			}

			txtFileName.Text = saveFileDialog1.FileName;
			txtFileName.ReadOnly = true;
			txtFileName.Enabled = false;


		}

		/// <summary>
		/// Builds an empty table with Status, LineId and Description as strings and Rank as Int32;
		/// it has no rows.
		/// </summary>
		private DataTable createGridDatatable()
		{
			DataTable dtVal = new DataTable();
			DataColumn cNew = new DataColumn();
			cNew.DataType = Type.GetType("System.String");
			cNew.ColumnName = "Status";
			dtVal.Columns.Add(cNew);
			cNew = new DataColumn();
			cNew.DataType = Type.GetType("System.String");
			cNew.ColumnName = "LineId";
			dtVal.Columns.Add(cNew);
			cNew = new DataColumn();
			cNew.DataType = Type.GetType("System.String");
			cNew.ColumnName = "Description";
			dtVal.Columns.Add(cNew);
			cNew = new DataColumn();
			cNew.DataType = Type.GetType("System.Int32");
			cNew.ColumnName = "Rank";
			dtVal.Columns.Add(cNew);
			return dtVal;
		}

		/// <summary>
		/// Same counting and select-all logic as grdItem_MouseClick.
		/// </summary>
		private void dbgrdItem_MouseClick(object sender, MouseEventArgs e)
		{
			int cnt = 0;
			flag = true;
			for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
			{
				grdItem.Row = iCtrC;
				if (Convert.ToBoolean(grdItem.Columns[0].Value))
				{
					cnt++;
				}
			}
			if (cnt == grdItem.RowCount)
			{
				chkSelectAll.Checked = true;
			}
			else
			{
				
				flag = false;
				chkSelectAll.Checked = false;
			}
		}

		/// <summary>
		/// Puts the current cell on the first row's tick column.
		/// </summary>
		private void frmExport_Load(object sender, EventArgs e)
		{
			txtFileName.Enabled = false;
			grdItem.Row = 0;
			grdItem.Col = 0;
			this.grdItem.Focus();
		}

		private void btnBwose_Click(object sender, EventArgs e)
		{
			txtFileName.Enabled = true;
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.DefaultExt = ".xml";
			saveFileDialog1.Filter = "XML Files(*.xml)|*.xml";
			// The default name is the project file name without its .ssp part.
			if(txtProject.Text.Trim() != "")
				saveFileDialog1.FileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Replace(".ssp","");
			else
				saveFileDialog1.FileName = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName.Replace(".ssp", "");
			// A cancel or a name without XML leaves the placeholder text in txtFileName, which
			// btnExport_Click treats as no location chosen.
			if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
			{
				saveFileDialog1.FileName = "";
			}

			if (saveFileDialog1.FileName != "")
			{
				// The test looks for XML anywhere in the upper-cased full path, folder names
				// included.
				if (!saveFileDialog1.FileName.ToUpper().ToString().Contains("XML"))
				{
					frmMsgBox.Show("File extension should be .xml", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
					saveFileDialog1.FileName = "Click on button to get location";
				}
			}
			else if (saveFileDialog1.FileName == "")
			{
				saveFileDialog1.FileName = "Click on button to get location";
			}
			txtFileName.Text = saveFileDialog1.FileName;
			txtFileName.Enabled = true;
			txtFileName.ReadOnly = true;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks run in order: a location must be chosen, then at least one row ticked, then the
		/// path must be non-empty; only then is the file written.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			//Export All Project data into an XMl File.
			for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
			{
				grdItem.Row = iCtrC;
				if (Convert.ToBoolean(grdItem.Columns[0].Value))
				{
					flagTemplate = true;
					break;
				}
			}
			if (txtFileName.Text == "Click on button to get location")
			{
				frmMsgBox.Show("Please select location..!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
			}
			else if (!flagTemplate)
			{
				frmMsgBox.Show("Please select line item..!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
			}
			else if (flagLineItem && txtFileName.Text != string.Empty)
			{
				for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
				{
					grdItem.Row = iCtrC;
					if (Convert.ToBoolean(grdItem.Columns[0].Value)) cnt++;
				}
				if (cnt != 0)
				{
					string query;
					string innerStr = "<?xml version=\"1.0\" standalone=\"yes\" ?> <PROJECT>";
					string newStr;
					string[] sTable = new string[] { "LineIndex", "Selection", "SERVICECONDITION", "Accessory", "Actuator", "ItemFactoryNotes", "Material", "ItemInfo" ,"Graph_L"};

					string[] tableStandar = new string[14];

					string Brand = "";
					string sBrand = "";
					OleDbConnection objConnection = new OleDbConnection();
					OleDbConnection objConnection2 = new OleDbConnection();
					OleDbCommand objSQLCommand = new OleDbCommand();
					OleDbCommand objSQLCommand2 = new OleDbCommand();
					OleDbDataReader objRecordset;
					// The StreamWriter creates or overwrites the file as soon as it is
					// constructed, before any query runs.
					StreamWriter sw = new StreamWriter(txtFileName.Text);
					try
					{
					sw.Write(innerStr);

					objConnection.ConnectionString = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
					objConnection.Open();
					query = "SELECT * FROM Project_Info";
					objSQLCommand.CommandText = query;
					objSQLCommand.Connection = objConnection;
					objRecordset = objSQLCommand.ExecuteReader();
					innerStr = "<PROJECT_INFORMATION>";
					sw.Write(innerStr);

					// Every column of every Project_Info row becomes an element named after the
					// column; dates are written as short dates in the current culture, and values
					// are HTML-encoded so characters such as & and < stay valid XML.
					while (objRecordset.Read())
					{
						for (int i = 0; i < objRecordset.FieldCount; i++)
						{
							string sTemp = objRecordset[i].ToString();
							newStr = "<" + objRecordset.GetName(i) + ">";
							if (objRecordset.GetDataTypeName(i) == "DBTYPE_DATE" && objRecordset[i].ToString() != "")
								sTemp = Convert.ToDateTime(objRecordset[i]).ToShortDateString();
							innerStr = newStr + HttpUtility.HtmlEncode(sTemp) + "</" + objRecordset.GetName(i) + ">";
							sw.Write(innerStr);
						}
					}
					innerStr = "</PROJECT_INFORMATION>";
					sw.Write(innerStr);

					objRecordset.Close();

					// Each ticked row yields one LineItem element holding the tables listed in
					// sTable.
					for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
					{
						grdItem.Row = iCtrC;
						if (Convert.ToBoolean(grdItem.Columns[0].Value))
						{
							// This query has no Revision filter and each read overwrites innerStr;
							// the rows come in Revision order, so the LineItem tag written after
							// the loop comes from the highest revision; Convert.ToInt16 throws
							// for IDs above 32767.
							query = "SELECT LineItemDescription,LineItemID,LineItemGUID, ProductID ,BrandID,ConfigStatus,StatusChars,Rank FROM LineIndex WHERE LineItemID="
							+ Convert.ToInt16(grdItem.Columns["LineItemID"].Value).ToString() + " ORDER BY Revision";
							objSQLCommand.CommandText = query;
							objSQLCommand.Connection = objConnection;
							objRecordset = objSQLCommand.ExecuteReader();
							query = "";

							while (objRecordset.Read())
							{
								#region Brand
								// Brand names come from Brands_Ref through the input connection,
								// not the project connection.
								Brand = "SELECT BrandName FROM Brands_Ref WHERE Brandid = " + objRecordset["BrandID"];
								sBrand = clsObjectClass.objclsCommon.GetQueryValue(Brand, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString).ToString();
								innerStr = "<LineItem LineNo=\"" + objRecordset["LineItemID"] + " \" Description=\"" + HttpUtility.HtmlEncode(Convert.ToString(objRecordset["LineItemDescription"])) + "\" Brand=\"" + HttpUtility.HtmlEncode(sBrand) + "\" GUID=\"" + objRecordset["LineItemGUID"] + "\" ProductType=\"" + objRecordset["ProductID"] + "\" Rank=\"" + objRecordset["Rank"] + "\">";
								#endregion Brand
							}
							sw.Write(innerStr);
							objRecordset.Close();
							tableStandar = sTable;
							try
							{
								#region Standard
								// iCtr is fixed at the array length, nine, and iCtr3 walks the
								// table names in order.
								for (int iCtr = tableStandar.Count(), iCtr3 = 0; iCtr3 < iCtr; iCtr3++)
								{
									string query2 = "";
									// Every table but Graph_L is limited to the item's highest
									// revision, e.g. Material rows at revisions 0 and 3 for item 7
									// export only revision 3; an empty MAX result becomes revision
									// 0, and Graph_L exports all of the item's rows.
									if (tableStandar[iCtr3] != "Graph_L" )
									{
										query2 = "SELECT MAX(Revision) FROM " + tableStandar[iCtr3]
										+ " WHERE LineItemID=" + Convert.ToInt16(grdItem.Columns["LineItemID"].Value).ToString();
										int iRevision = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(query2, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.GetProjectFilePath()).ToString() == string.Empty ? "0" : clsObjectClass.objclsCommon.GetQueryValue(query2, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.GetProjectFilePath()));
										query = "SELECT * FROM " + tableStandar[iCtr3] + " WHERE LineItemID="
										+ Convert.ToInt16(grdItem.Columns["LineItemID"].Value).ToString() + " AND Revision=" + iRevision;
									}
									else
										query = "SELECT * FROM " + tableStandar[iCtr3] + " WHERE LineItemID="
										+ Convert.ToInt16(grdItem.Columns["LineItemID"].Value).ToString();

									// The table's element is written even when no rows match,
									// giving an empty element.
									innerStr = "<" + tableStandar[iCtr3] + ">";
									sw.Write(innerStr);
									objSQLCommand.CommandText = query;
									objSQLCommand.Connection = objConnection;
									objRecordset = objSQLCommand.ExecuteReader();
									while (objRecordset.Read())
									{
										// Each ItemFactoryNotes row gets its own Factory_Notes
										// wrapper; other tables write their column elements
										// straight into the table element, so several rows run
										// together.
										if (tableStandar[iCtr3] == "ItemFactoryNotes")
										{
											innerStr = "<Factory_Notes>";
											sw.Write(innerStr);
										}
										for (int i = 0; i < objRecordset.FieldCount; i++)
										{
											newStr = "<" + objRecordset.GetName(i) + ">";
											// Date values are written as the short date string
											// without HTML encoding.
											if (objRecordset.GetDataTypeName(i) == "DBTYPE_DATE" && objRecordset[i].ToString() != "")
												innerStr = newStr + Convert.ToDateTime(objRecordset[i]).ToShortDateString() + "</" + objRecordset.GetName(i) + ">";
											else
												innerStr = newStr + HttpUtility.HtmlEncode(objRecordset[i].ToString()) + "</" + objRecordset.GetName(i) + ">";
											sw.Write(innerStr);
										}
										if (tableStandar[iCtr3] == "ItemFactoryNotes")
										{
											innerStr = "</Factory_Notes>";
											sw.Write(innerStr);
										}
									}
									innerStr = "</" + tableStandar[iCtr3] + ">";
									sw.Write(innerStr);
									objRecordset.Close();
								}
								#endregion Standard
							}
							catch (Exception ex)
							{
								// An exception in any table stops the remaining tables for this
								// item only; the LineItem closing tag is still written and the
								// next ticked row is processed.
								MessageBox.Show(ex.ToString());
							}

							innerStr = "</LineItem>";
							sw.Write(innerStr);
						}
					}
					innerStr = "</PROJECT>";
					sw.Write(innerStr);
					}
					finally
					{
					sw.Close();
					objConnection.Close();
					}
					// The bar runs only after the file is closed, so it shows nothing of the
					// export itself; Maximum is the path's character count while the loop steps
					// 100 times.
					pBar.Visible = true;
					pBar.Minimum = 1;
					pBar.Maximum = txtFileName.Text.ToString().Length;
					pBar.Value = 1;
					pBar.Step = 1;
					lblStatus.Visible = true;
					for (int i = 1; i <= 100; i++)
					{
						pBar.PerformStep();
						lblStatus.Text = i.ToString() + "% Completed";
					}
					frmMsgBox.Show("File exported successfully...", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
					// Resetting to the placeholder means another export needs a new location from
					// Browse.
					txtFileName.Text = "Click on button to get location";
					pBar.Value = 1;
					pBar.Visible = false;
					lblStatus.Text = "";
					lblStatus.Visible = false;
					flagTemplate = false;
				}
				else System.Windows.Forms.MessageBox.Show("No line item to export");
			}
			else
			{
				// Reached when txtFileName is empty.
				frmMsgBox.Show("Please select valid .xml file...!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
			}
			// Cleared on every path so the next click checks the selection from scratch.
			flagTemplate = false;
		}

		private void grdItem_FetchCellStyle(object sender, FetchCellStyleEventArgs e)
		{
			try
			{
				// Moving the current row to e.Row makes the ConfigStatus value read through
				// Columns[2] belong to the row being drawn.
				grdItem.Row = e.Row;
				if (grdItem.RowCount > 0)
				{
					// Interpolation turns a null value into an empty string, which falls to the
					// default case along with any code other than 0, 1 or 2.
					switch ($"{grdItem.Columns[(int)e_LineItem.ConfigStatus].Value}")
					{
						case "0":
							e.CellStyle.ForegroundImage = imgValInval.Images["Ind_red.PNG"]; //Red csv uploaded.
							break;
						case "1":
							e.CellStyle.ForegroundImage = imgValInval.Images["Ind_green.PNG"]; //Green No Loss.
							break;
						case "2":
							e.CellStyle.ForegroundImage = imgValInval.Images["Ind_yellow.PNG"]; //Yellow Imported
							break;
						default:
							e.CellStyle.ForegroundImage = imgValInval.Images["icoInValid.ico"]; //Black not picked
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmExportNew : grdItem_FetchCellStyle - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking the box ticks every row; unticking clears them all only while flag is true.
			if (chkSelectAll.Checked)
			{
				for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
				{
					grdItem.Row = iCtrC;
					grdItem.Columns[0].Value = true;
					flag = true;
				}
			}
			else if (flag && !chkSelectAll.Checked)
			{
				for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
				{
					grdItem.Row = iCtrC;
					grdItem.Columns[0].Value = false;
				}
			}
		}

		private void grdItem_MouseClick(object sender, MouseEventArgs e)
		{
			// With five rows and one unticked, the count is 4, not 5, so flag is cleared before
			// chkSelectAll is unticked and CheckedChanged leaves the other four ticked; this local
			// cnt hides the field of the same name.
			int cnt = 0;
			flag = true;
			for (int iCtrC = 0; iCtrC < this.grdItem.RowCount; iCtrC++)
			{
				grdItem.Row = iCtrC;
				if (Convert.ToBoolean(grdItem.Columns[0].Value))
				{
					cnt++;
				}
			}
			if (cnt == grdItem.RowCount)
			{
				chkSelectAll.Checked = true;
			}
			else
			{
				flag = false;
				chkSelectAll.Checked = false;
			}
		}

		private void frmExportNew_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// When a Help folder exists under sDBPath, the compiled help opens at topic id 14.
			if (Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
			{
				Help.ShowHelp(this, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\DrateLix.chm", HelpNavigator.TopicId, "14");
			}
			else
			{
				try
				{
					System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\DrateLix.chm");
				}
				catch (Exception ex)
				{
					frmMsgBox.Show("frmExportNew : frmExportNew_HelpRequested - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}
		}
	}
}
