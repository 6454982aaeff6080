/*
 * Builds a side-by-side comparison of attribute values for one section, or a group of sections,
 * and shows it in c1FlexGrid1. GetCompareData picks the section or sections from its Tag argument
 * and fetches each one through RevisionAttributes as a three-column table: Attribute, FirstAllData
 * and SecondAllData. When checkBox1 is ticked, only each section's title row and the rows whose
 * two values differ as text are kept. Otherwise every row is shown. Multi-section views stitch
 * their sections together with DataTable.Merge. After binding, a shared styling pass bolds rows
 * whose first data cell matches a known section label, and in the all-rows view it colours
 * differing rows red. setGridProperty runs last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using melvoLin;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;
using SPLPDFMerger;
using System.Runtime.Remoting.Messaging;
using Excel = Microsoft.Office.Interop.Excel;
using MelvaRo.Classes;
using System.Security;
using System.Media;
using System.Diagnostics;
using SSizing;

namespace MelvaRo.Forms
{
    public partial class frmCompare : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the grid contents for the section group chosen by Tag. Besides Tag, it reads
        /// checkBox1 (diff mode or all rows), the BrandID of the ValveConfigStore singleton, the
        /// form's iTagNo and sAttributeHeader (used by Tags 2, 3, 5 and 6), and the two header
        /// fields used as column captions in the combined views. Every case clears
        /// c1FlexGrid1.DataSource before building anything, so the grid never keeps the previous
        /// section's rows. An unrecognised Tag matches no case and leaves the grid as it was, but
        /// the styling pass and setGridProperty still run on it.
        /// </summary>
        public void GetCompareData(int Tag)
        {
            // Everything, including the styling pass and setGridProperty, is inside this try. An
            // exception anywhere ends the call at the message box below, and by then the grid may
            // already have been cleared.
            try
            {
                // These row and table variables are declared once at method scope and shared by
                // every switch case. Each case assigns the ones it uses before reading them, so no
                // value carries over from one call to the next.
                DataRow drh;
                DataSet dsHeadColl;
                DataTable Dtdiff;
                DataTable dtLineitemInfo;
                DataTable dtFluiddata;
                DataTable dtPipelineData;
                DataTable dtDesigndata;
                DataTable dtItemsettingsData;
                DataTable dtCopyActuatorWeight;
                DataTable dtCopyActuatorWeightDisp;
                DataSet dsComparesellInfo;
                DataTable dtAccessoiresPosit;
                DataTable dtAccessoiresSole;
                DataTable dtAccessoiresAir;
                DataTable dtAccessoiresPosInd;
                DataTable dtAccessoiresDribCS;
                DataTable dtAccessoiresVolBooster;
                DataTable dtAccessoiresLimitSwitch;
                DataTable dtAccessoiresLockup;
                DataTable dtAccessoiresVoltank;
                DataTable dtCopyselinfo;
                DataTable dtCopyselinfoDisp;
                DataTable dtCopyMaterial;
                DataTable dtCopyMaterialDisp;
                DataTable dtCopyItemInfo;
                DataTable dtCopyItemInfoDisp;
                DataRow dr;
                // Tag values: 1 = all nine service-condition sections; 11, 12, 13, 14 and 16 = one
                // of those sections alone; 15 = Service Conditions 1 to 4 together; 101 to 104 =
                // one service condition alone; 2, 3, 5 and 6 = the Selection, Actuator, Material
                // and ItemInfo categories for iTagNo; 4 = the nine accessory sub-sections.
                switch (Tag)
                {
                    // Combined view of every service-condition section: five general sections (ids
                    // 16, 11, 12, 13, 14) followed by the four numbered conditions (ids 101 to
                    // 104). Both an all-rows table and a diff table are built each time, and
                    // checkBox1 decides which one is bound.
                    case 1:
                        {
                            // Clearing the data source before the rebuild means the grid is empty,
                            // not stale, if a later step throws.
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            DataTable dtCopyALLData = new DataTable();
                            dsHeadColl = new DataSet();                            
                            // These three column names are the ones the diff code writes by name.
                            // Merge matches columns by name, so each section table from
                            // RevisionAttributes must use the same three names for its rows to
                            // land in these columns.
                            dtCopyALLData.Columns.Add("Attribute");
                            dtCopyALLData.Columns.Add("FirstAllData");
                            dtCopyALLData.Columns.Add("SecondAllData");
                            // The clone is taken before any merge, so Dtdiff starts empty with
                            // exactly the three named columns. The per-section diff tables are
                            // merged into it later.
                            Dtdiff = dtCopyALLData.Clone();
                            // Each call passes the brand, the value 1, a section id and the
                            // "SERVICECONDITION" category, plus a label. The styling pass at the
                            // end bolds grid rows whose attribute text equals one of its listed
                            // labels, and this label is one of them. So if the returned title row
                            // carries this text, the label here and the string in that list must
                            // stay identical.
                            dtLineitemInfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          16, "SERVICECONDITION", "Line Item Information");
                            dtFluiddata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          11, "SERVICECONDITION", "Fluid Data");
                            dtPipelineData = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          12, "SERVICECONDITION", "Pipe Line Data");
                            dtDesigndata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          13, "SERVICECONDITION", "Design Conditions");
                            dtItemsettingsData = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        14, "SERVICECONDITION", "Item Settings");
                            DataTable dtsc1 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        101, "SERVICECONDITION", "Service Condition-1");
                            DataTable dtsc2 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        102, "SERVICECONDITION", "Service Condition-2");
                            DataTable dtsc3 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        103, "SERVICECONDITION", "Service Condition-3");
                            DataTable dtsc4 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        104, "SERVICECONDITION", "Service Condition-4");

                            // Sections are merged in this order: line item information, fluid,
                            // pipeline, design, item settings, then conditions 1 to 4. This
                            // sequence sets the top-to-bottom order of the all-rows view. It is a
                            // different order from the one in which the tables are fetched above.
                            dtCopyALLData.Merge(dtLineitemInfo);
                            dtCopyALLData.Merge(dtFluiddata);
                            dtCopyALLData.Merge(dtPipelineData);
                            dtCopyALLData.Merge(dtDesigndata);
                            dtCopyALLData.Merge(dtItemsettingsData);
                            dtCopyALLData.Merge(dtsc1);
                            dtCopyALLData.Merge(dtsc2);
                            dtCopyALLData.Merge(dtsc3);
                            dtCopyALLData.Merge(dtsc4);

                            // DataSet.Tables.Add throws if a table already belongs to another
                            // DataSet or if its name clashes with a table already in the set. The
                            // returned tables must arrive with distinct names, because the renames
                            // below only happen after all nine are added.
                            dsHeadColl.Tables.Add(dtLineitemInfo);
                            dsHeadColl.Tables.Add(dtFluiddata);
                            dsHeadColl.Tables.Add(dtPipelineData);
                            dsHeadColl.Tables.Add(dtDesigndata);
                            dsHeadColl.Tables.Add(dtItemsettingsData);
                            dsHeadColl.Tables.Add(dtsc1);
                            dsHeadColl.Tables.Add(dtsc2);
                            dsHeadColl.Tables.Add(dtsc3);
                            dsHeadColl.Tables.Add(dtsc4);
                            // The renames go by position, so index 0 to 8 must match the Add order
                            // just above. The same add order also drives the diff loop, so the
                            // diff view lists sections in this order.
                            dsHeadColl.Tables[0].TableName = "dtLineItemInformation1";
                            dsHeadColl.Tables[1].TableName = "dtFluidData1";
                            dsHeadColl.Tables[2].TableName = "dtPipeLineData1";
                            dsHeadColl.Tables[3].TableName = "dtDesignConditions1";
                            dsHeadColl.Tables[4].TableName = "dtItemSettings1";
                            dsHeadColl.Tables[5].TableName = "dtCondition1Data1";
                            dsHeadColl.Tables[6].TableName = "dtCondition2Data1";
                            dsHeadColl.Tables[7].TableName = "dtCondition3Data1";
                            dsHeadColl.Tables[8].TableName = "dtCondition4Data1";
                            // Builds one diff table per section and appends it to Dtdiff only if
                            // the section has at least one differing row. Example: a section with
                            // rows [title], [Flow, 10, 10] and [Pressure, 5, 7] gives a diff table
                            // of [title] and [Pressure, 5, 7]. That is two rows, so it is merged.
                            // If Pressure were 5 and 5, only the title row would remain and the
                            // whole section, title included, would be left out.
                            foreach (DataTable dt in dsHeadColl.Tables)
                            {
                                // The named table made here is immediately replaced by the clone,
                                // so df ends up with dt's name and three-column schema and no
                                // rows.
                                DataTable df = new DataTable(dt.TableName + "Diff");
                                df = dt.Clone();
                                // A section table with no rows is skipped entirely. This check is
                                // also what keeps the Rows[0] read below from throwing in the
                                // combined views.
                                if (dt.Rows.Count > 0)
                                {
                                    drh = df.NewRow();
                                    // Row 0 of each section is treated as its title row. Only its
                                    // first cell is copied, so in diff mode the title rows have
                                    // empty value cells.
                                    drh["Attribute"] = dt.Rows[0][0];
                                    df.Rows.Add(drh);
                                    // Starts at 1 so the title row is not compared as if it were
                                    // an attribute.
                                    for (int i = 1; i < dt.Rows.Count; i++) //Row
                                    {
                                        // Values are compared by their ToString text. DBNull and
                                        // an empty string both give "", so they count as equal.
                                        // Two different objects with the same text also count as
                                        // equal.
                                        if (dt.Rows[i][1].ToString() != dt.Rows[i][2].ToString())
                                        {
                                            drh = df.NewRow();
                                            drh["Attribute"] = dt.Rows[i][0];
                                            drh["FirstAllData"] = dt.Rows[i][1];
                                            drh["SecondAllData"] = dt.Rows[i][2];
                                            df.Rows.Add(drh);
                                        }
                                    }
                                    // A count above 1 means at least one row besides the title was
                                    // added, so sections with no differences vanish from the diff
                                    // view.
                                    if (df.Rows.Count > 1)
                                    {
                                        // Merge copies df's rows into Dtdiff, so the diff view
                                        // does not depend on df or on the section tables after
                                        // this point.
                                        Dtdiff.Merge(df);
                                    }
                                }
                            }
                            // The section tables are disposed only after their rows have been
                            // merged into dtCopyALLData and Dtdiff. Whichever table is bound below
                            // holds its own copied rows.
                            dtLineitemInfo.Dispose();
                            dtLineitemInfo.Dispose();
                            dtFluiddata.Dispose();
                            dtPipelineData.Dispose();
                            dtDesigndata.Dispose();
                            dtItemsettingsData.Dispose();
                            dtsc1.Dispose();
                            dtsc2.Dispose();
                            dtsc3.Dispose();
                            dtsc4.Dispose();
                            // Both combined tables share the same column order (Attribute,
                            // FirstAllData, SecondAllData), so captions can be set by index 1 and
                            // 2 whichever table is chosen.
                            if (checkBox1.Checked)
                            {
                                Dtdiff.Columns[1].Caption = headerFirstLineItemDesc;
                                Dtdiff.Columns[2].Caption = headerSecondLineItemDesc;
                                // In this view Dtdiff is bound even when no section had a
                                // difference. The grid then shows only its column captions and no
                                // data rows.
                                c1FlexGrid1.DataSource = Dtdiff;
                            }
                            else
                            {
                                // The all-rows view includes every row of every section, title
                                // rows as they came from RevisionAttributes. Differing rows are
                                // picked out in red by the styling pass instead of being filtered.
                                dtCopyALLData.Columns[1].Caption = headerFirstLineItemDesc;
                                dtCopyALLData.Columns[2].Caption = headerSecondLineItemDesc;
                                c1FlexGrid1.DataSource = dtCopyALLData;
                            }

                        }
                        break;
                    // Fluid Data alone (section id 11). This is the single-section pattern shared
                    // by Tags 11 to 14, 16 and 101 to 104: fetch one table, then bind either a
                    // filtered copy or the table itself. Unlike the combined views, no column
                    // captions are set here.
                    case 11:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            dtFluiddata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          11, "SERVICECONDITION", "Fluid Data");
                            // Dtdiff takes the fetched table's own schema rather than the fixed
                            // three-column one. The named column writes below therefore need the
                            // returned table to contain Attribute, FirstAllData and SecondAllData.
                            Dtdiff = dtFluiddata.Clone();
                            // In diff mode there is no row-count guard before Rows[0] is read. An
                            // empty fetched table makes that read throw, and the catch reports it.
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtFluiddata.Rows[0][0];
                                Dtdiff.Rows.Add(dr);

                                // Same row filter as the combined views: the title row is copied
                                // as is, and later rows are kept only when their two value cells
                                // differ as text.
                                for (int i = 1; i < dtFluiddata.Rows.Count; i++)
                                {
                                    if (dtFluiddata.Rows[i][1].ToString() != dtFluiddata.Rows[i][2].ToString())
                                    {
                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtFluiddata.Rows[i][0];
                                        dr["FirstAllData"] = dtFluiddata.Rows[i][1];
                                        dr["SecondAllData"] = dtFluiddata.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // If nothing differs, Dtdiff holds only the title row and is not
                                // bound. The grid stays in the cleared state set at the top of the
                                // case, and the styling pass is skipped because DataSource is
                                // null.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                // Binds the fetched table directly, so the grid shows its rows in
                                // their original order. The red highlight for differing values is
                                // applied by the styling pass.
                                c1FlexGrid1.DataSource = dtFluiddata;
                            }
                            if (dtFluiddata.Rows.Count > 0)
                            {
                                dtFluiddata = null;
                            }
                        }
                        break;

                    // Pipe Line Data alone (section id 12). Apart from the id and label, this
                    // follows the Fluid Data case step for step, including the unguarded title-row
                    // read in diff mode.
                    case 12:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            // Same category and first numeric argument as the combined view's
                            // fetch for this section, so this case shows the same rows that
                            // section contributes to the Tag 1 view.
                            dtPipelineData = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          12, "SERVICECONDITION", "Pipe Line Data");
                            Dtdiff = dtPipelineData.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtPipelineData.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                for (int i = 1; i < dtPipelineData.Rows.Count; i++) //Row
                                {
                                    if (dtPipelineData.Rows[i][1].ToString() != dtPipelineData.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtPipelineData.Rows[i][0];
                                        dr["FirstAllData"] = dtPipelineData.Rows[i][1];
                                        dr["SecondAllData"] = dtPipelineData.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // A pipeline section whose rows all match leaves the grid unbound
                                // in diff mode, instead of showing a lone title row.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtPipelineData;
                            }
                            if (dtPipelineData.Rows.Count > 0)
                            {
                                dtPipelineData = null;
                            }
                        }
                        break;
                    // Design Conditions alone (section id 13), using the single-section pattern.
                    case 13:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            // This id and label must stay in step with the fetch for the same
                            // section in Tag 1, or the single view and the combined view will
                            // disagree.
                            dtDesigndata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          13, "SERVICECONDITION", "Design Conditions");
                            Dtdiff = dtDesigndata.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtDesigndata.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                for (int i = 1; i < dtDesigndata.Rows.Count; i++) //Row
                                {
                                    // As elsewhere, columns 1 and 2 of the fetched table are
                                    // compared by position, while the copy into Dtdiff writes by
                                    // column name. The returned column order must therefore be
                                    // Attribute, FirstAllData, SecondAllData.
                                    if (dtDesigndata.Rows[i][1].ToString() != dtDesigndata.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtDesigndata.Rows[i][0];
                                        dr["FirstAllData"] = dtDesigndata.Rows[i][1];
                                        dr["SecondAllData"] = dtDesigndata.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // The title row alone does not count as a result. At least one
                                // differing attribute is needed before anything is bound.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtDesigndata;
                            }
                            if (dtDesigndata.Rows.Count > 0)
                            {
                                dtDesigndata = null;
                            }
                        }
                        break;
                    // Item Settings alone (section id 14), using the single-section pattern.
                    case 14:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            dtItemsettingsData = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          14, "SERVICECONDITION", "Item Settings");
                            Dtdiff = dtItemsettingsData.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtItemsettingsData.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                // Example: rows [title], [A, x, x], [B, 1, 2] and [C, , ] produce
                                // [title] and [B, 1, 2]. C is dropped because both value cells
                                // render as empty text.
                                for (int i = 1; i < dtItemsettingsData.Rows.Count; i++) //Row
                                {
                                    if (dtItemsettingsData.Rows[i][1].ToString() != dtItemsettingsData.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtItemsettingsData.Rows[i][0];
                                        dr["FirstAllData"] = dtItemsettingsData.Rows[i][1];
                                        dr["SecondAllData"] = dtItemsettingsData.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                // In the all-rows view the fetched table is bound even if it has
                                // no rows. The grid then shows only column captions, and the
                                // styling pass finds nothing to mark.
                                c1FlexGrid1.DataSource = dtItemsettingsData;
                            }

                            if (dtItemsettingsData.Rows.Count > 0)
                            {
                                dtItemsettingsData = null;
                            }
                        }
                        break;
                    // Line Item Information alone (section id 16), using the single-section
                    // pattern.
                    case 16:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            dtLineitemInfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          16, "SERVICECONDITION", "Line Item Information");
                            Dtdiff = dtLineitemInfo.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                // Reads the title cell from the fetched table's first row. This
                                // succeeds only when RevisionAttributes returned at least one row
                                // for section 16.
                                dr["Attribute"] = dtLineitemInfo.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                for (int i = 1; i < dtLineitemInfo.Rows.Count; i++) //Row
                                {
                                    if (dtLineitemInfo.Rows[i][1].ToString() != dtLineitemInfo.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtLineitemInfo.Rows[i][0];
                                        dr["FirstAllData"] = dtLineitemInfo.Rows[i][1];
                                        dr["SecondAllData"] = dtLineitemInfo.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // Dtdiff is bound only when the count is at least 2, meaning the
                                // title plus one differing row.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtLineitemInfo;
                            }

                            if (dtLineitemInfo.Rows.Count > 0)
                            {
                                dtLineitemInfo = null;
                            }
                        }
                        break;
                    // Combined view of Service Conditions 1 to 4 only. It builds the same pair of
                    // all-rows and diff tables as Tag 1, but from four sections.
                    case 15:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            dsComparesellInfo = new DataSet();
                            // The fixed three-column table is the merge target for the all-rows
                            // view, and its clone (before any merge) is the empty diff target.
                            DataTable dtCopyAllServCond = new DataTable();
                            dtCopyAllServCond.Columns.Add("Attribute");
                            dtCopyAllServCond.Columns.Add("FirstAllData");
                            dtCopyAllServCond.Columns.Add("SecondAllData");

                            Dtdiff = dtCopyAllServCond.Clone();
                            DataTable dtsc1 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          101, "SERVICECONDITION", "Service Condition-1");
                            DataTable dtsc2 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        102, "SERVICECONDITION", "Service Condition-2");
                            DataTable dtsc3 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        103, "SERVICECONDITION", "Service Condition-3");
                            DataTable dtsc4 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                        104, "SERVICECONDITION", "Service Condition-4");


                            // The merge order 1, 2, 3, 4 is the section order in the all-rows
                            // view.
                            dtCopyAllServCond.Merge(dtsc1);
                            dtCopyAllServCond.Merge(dtsc2);
                            dtCopyAllServCond.Merge(dtsc3);
                            dtCopyAllServCond.Merge(dtsc4);


                            // As in Tag 1, the four tables must each be free of any other DataSet
                            // and must have distinct names when added. The index-based renames
                            // that follow depend on this add order.
                            dsComparesellInfo.Tables.Add(dtsc1);
                            dsComparesellInfo.Tables.Add(dtsc2);
                            dsComparesellInfo.Tables.Add(dtsc3);
                            dsComparesellInfo.Tables.Add(dtsc4);
                            dsComparesellInfo.Tables[0].TableName = "dtCondition1Data15";
                            dsComparesellInfo.Tables[1].TableName = "dtCondition2Data15";
                            dsComparesellInfo.Tables[2].TableName = "dtCondition3Data15";
                            dsComparesellInfo.Tables[3].TableName = "dtCondition4Data15";
                            // Same per-section diff as in Tag 1: a section contributes its title
                            // row and differing rows only when at least one row differs, and is
                            // left out completely otherwise.
                            foreach (DataTable dt in dsComparesellInfo.Tables)
                            {
                                DataTable df = new DataTable(dt.TableName + "Diff");
                                df = dt.Clone();
                                if (dt.Rows.Count > 0)
                                {
                                    drh = df.NewRow();
                                    drh["Attribute"] = dt.Rows[0][0];
                                    df.Rows.Add(drh);
                                    for (int i = 1; i < dt.Rows.Count; i++) //Row
                                    {
                                        if (dt.Rows[i][1].ToString() != dt.Rows[i][2].ToString())
                                        {
                                            drh = df.NewRow();
                                            drh["Attribute"] = dt.Rows[i][0];
                                            drh["FirstAllData"] = dt.Rows[i][1];
                                            drh["SecondAllData"] = dt.Rows[i][2];
                                            df.Rows.Add(drh);
                                        }
                                    }
                                    // A condition section with only its title row left is not
                                    // merged, so identical conditions disappear from the diff
                                    // view.
                                    if (df.Rows.Count > 1)
                                    {
                                        Dtdiff.Merge(df);
                                    }
                                }
                            }

                            // Captions are set on the table being bound. In diff mode Dtdiff is
                            // bound even if empty, which leaves just the caption row in the grid.
                            if (checkBox1.Checked)
                            {
                                Dtdiff.Columns[1].Caption = headerFirstLineItemDesc;
                                Dtdiff.Columns[2].Caption = headerSecondLineItemDesc;
                                c1FlexGrid1.DataSource = Dtdiff;
                            }
                            else
                            {
                                dtCopyAllServCond.Columns[1].Caption = headerFirstLineItemDesc;
                                dtCopyAllServCond.Columns[2].Caption = headerSecondLineItemDesc;
                                c1FlexGrid1.DataSource = dtCopyAllServCond;
                            }

                            // Disposed after binding. The bound table holds rows copied in by
                            // Merge rather than the section tables themselves.
                            dtsc1.Dispose();
                            dtsc2.Dispose();
                            dtsc3.Dispose();
                            dtsc4.Dispose();

                        }
                        break;
                    // Service Condition-1 alone (section id 101). This shows the same rows as the
                    // first block of the Tag 15 view, without captions.
                    case 101:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            DataTable dtsc1 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          101, "SERVICECONDITION", "Service Condition-1");
                            Dtdiff = dtsc1.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                // Diff mode reads the title row without checking the row count
                                // first, so an empty result goes to the catch.
                                dr["Attribute"] = dtsc1.Rows[0][0];
                                Dtdiff.Rows.Add(dr);
                                for (int i = 1; i < dtsc1.Rows.Count; i++)
                                {
                                    if (dtsc1.Rows[i][1].ToString() != dtsc1.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtsc1.Rows[i][0];
                                        dr["FirstAllData"] = dtsc1.Rows[i][1];
                                        dr["SecondAllData"] = dtsc1.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // Binds only when at least one attribute differs. Otherwise the
                                // grid stays cleared.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtsc1;
                            }
                            if (dtsc1.Rows.Count > 0)
                            {
                                dtsc1 = null;
                            }
                        }
                        break;
                    // Service Condition-2 alone (section id 102), using the single-section
                    // pattern.
                    case 102:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            DataTable dtsc2 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          102, "SERVICECONDITION", "Service Condition-2");
                            Dtdiff = dtsc2.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtsc2.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                for (int i = 1; i < dtsc2.Rows.Count; i++)
                                {
                                    // Text comparison as in the other cases. For example, numbers
                                    // that render as "1.0" and "1" count as different.
                                    if (dtsc2.Rows[i][1].ToString() != dtsc2.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtsc2.Rows[i][0];
                                        dr["FirstAllData"] = dtsc2.Rows[i][1];
                                        dr["SecondAllData"] = dtsc2.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // Title row alone means no difference, so nothing is bound.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtsc2;
                            }
                            if (dtsc2.Rows.Count > 0)
                            {
                                dtsc2 = null;
                            }
                        }
                        break;
                    // Service Condition-3 alone (section id 103), using the single-section
                    // pattern.
                    case 103:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            DataTable dtsc3 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          103, "SERVICECONDITION", "Service Condition-3");
                            Dtdiff = dtsc3.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtsc3.Rows[0][0];
                                Dtdiff.Rows.Add(dr);


                                for (int i = 1; i < dtsc3.Rows.Count; i++)
                                {
                                    if (dtsc3.Rows[i][1].ToString() != dtsc3.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtsc3.Rows[i][0];
                                        dr["FirstAllData"] = dtsc3.Rows[i][1];
                                        dr["SecondAllData"] = dtsc3.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // Requires the title row plus at least one differing row before
                                // binding.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtsc3;
                            }
                            if (dtsc3.Rows.Count > 0)
                            {
                                dtsc3 = null;
                            }
                        }
                        break;
                    // Service Condition-4 alone (section id 104), using the single-section
                    // pattern.
                    case 104:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            Dtdiff = new DataTable();
                            DataTable dtsc4 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1,
                                          104, "SERVICECONDITION", "Service Condition-4");
                            Dtdiff = dtsc4.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = Dtdiff.NewRow();
                                dr["Attribute"] = dtsc4.Rows[0][0];
                                Dtdiff.Rows.Add(dr);
                                for (int i = 1; i < dtsc4.Rows.Count; i++) //Row
                                {
                                    if (dtsc4.Rows[i][1].ToString() != dtsc4.Rows[i][2].ToString())
                                    {

                                        dr = Dtdiff.NewRow();
                                        dr["Attribute"] = dtsc4.Rows[i][0];
                                        dr["FirstAllData"] = dtsc4.Rows[i][1];
                                        dr["SecondAllData"] = dtsc4.Rows[i][2];
                                        Dtdiff.Rows.Add(dr);
                                    }
                                }
                                // An all-equal condition leaves the grid unbound in diff mode.
                                if (Dtdiff.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = Dtdiff;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtsc4;
                            }
                            if (dtsc4.Rows.Count > 0)
                            {
                                dtsc4 = null;
                            }
                        }
                        break;
                    // Selection attributes. Unlike the service-condition cases, this passes the
                    // form's iTagNo as the second argument and sAttributeHeader as the label, with
                    // the fixed section argument 1 and the "Selection" category. The table and its
                    // filtered copy use the shared dtCopyselinfo variables.
                    case 2:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            dtCopyselinfoDisp = new DataTable();
                            // The title text depends on sAttributeHeader. The styling pass bolds
                            // only rows whose attribute text equals a label in its list, such as
                            // "Selection", so this depends on what that field holds when the
                            // method is called.
                            dtCopyselinfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, iTagNo,
                                                1, "Selection", sAttributeHeader);
                            dtCopyselinfoDisp = dtCopyselinfo.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = dtCopyselinfoDisp.NewRow();
                                dr["Attribute"] = dtCopyselinfo.Rows[0][0];
                                dtCopyselinfoDisp.Rows.Add(dr);

                                for (int i = 1; i < dtCopyselinfo.Rows.Count; i++)
                                {
                                    if (dtCopyselinfo.Rows[i][1].ToString() != dtCopyselinfo.Rows[i][2].ToString())
                                    {
                                        dr = dtCopyselinfoDisp.NewRow();
                                        dr["Attribute"] = dtCopyselinfo.Rows[i][0];
                                        dr["FirstAllData"] = dtCopyselinfo.Rows[i][1];
                                        dr["SecondAllData"] = dtCopyselinfo.Rows[i][2];
                                        dtCopyselinfoDisp.Rows.Add(dr);
                                    }
                                }
                                // This if has no braces and covers only the next line. With no
                                // differences, the grid remains cleared.
                                if (dtCopyselinfoDisp.Rows.Count > 1)
                                    c1FlexGrid1.DataSource = dtCopyselinfoDisp;
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtCopyselinfo;
                            }
                            if (dtCopyselinfo.Rows.Count > 0)
                            {
                                dtCopyselinfo = null;
                            }
                        }
                        break;
                    // Actuator attributes for iTagNo, fetched with the "Actuator" category and
                    // sAttributeHeader as the label. It uses the same filter and bind rules as the
                    // Selection case.
                    case 3:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            dtCopyActuatorWeight = new DataTable();
                            dtCopyActuatorWeightDisp = new DataTable();
                            // The fresh tables created just above are replaced by this call's
                            // result and by its clone, so the result's schema is what the rest of
                            // this case works with.
                            dtCopyActuatorWeight = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, iTagNo,
                                                1, "Actuator", sAttributeHeader);
                            dtCopyActuatorWeightDisp = dtCopyActuatorWeight.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = dtCopyActuatorWeightDisp.NewRow();
                                dr["Attribute"] = dtCopyActuatorWeight.Rows[0][0];
                                dtCopyActuatorWeightDisp.Rows.Add(dr);
                                for (int i = 1; i < dtCopyActuatorWeight.Rows.Count; i++)
                                {
                                    if (dtCopyActuatorWeight.Rows[i][1].ToString() != dtCopyActuatorWeight.Rows[i][2].ToString())
                                    {
                                        dr = dtCopyActuatorWeightDisp.NewRow();
                                        dr["Attribute"] = dtCopyActuatorWeight.Rows[i][0];
                                        dr["FirstAllData"] = dtCopyActuatorWeight.Rows[i][1];
                                        dr["SecondAllData"] = dtCopyActuatorWeight.Rows[i][2];
                                        dtCopyActuatorWeightDisp.Rows.Add(dr);
                                    }
                                }
                                // Binds the filtered copy only when it has more than the title
                                // row.
                                if (dtCopyActuatorWeightDisp.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = dtCopyActuatorWeightDisp;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtCopyActuatorWeight;
                            }
                            if (dtCopyActuatorWeight.Rows.Count > 0 || dtCopyActuatorWeightDisp.Rows.Count > 0)
                            {
                                dtCopyActuatorWeight = null;
                                dtCopyActuatorWeightDisp = null;
                            }
                        }
                        break;
                    // Accessories are fetched as nine sub-sections, each with its own header row.
                    // Brands 101 and 102 fetch the same ids but in a different order, and the grid
                    // shows blocks in merge order. For any other brand the DataSet stays empty, so
                    // neither diff mode nor all-rows mode binds anything.
                    case 4:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            // dtCopyAccAll (all rows) and dtCopyAccDiff (diff) start with no
                            // columns at all. They take their schema from the first table merged
                            // into them, which is why the bind checks below test rows and columns
                            // instead of assuming a schema.
                            DataTable dtCopyAccAll = new DataTable();
                            dsComparesellInfo = new DataSet();
                            DataTable dtCopyAccDiff = new DataTable();
                            // Each accessory table starts as a fresh empty table, so the Dispose
                            // calls at the end of this case work even when the brand matches
                            // neither branch and nothing is fetched.
                            dtAccessoiresPosit = new DataTable();
                            dtAccessoiresSole = new DataTable();
                            dtAccessoiresAir = new DataTable();
                            dtAccessoiresPosInd = new DataTable();
                            dtAccessoiresLimitSwitch = new DataTable();
                            dtAccessoiresDribCS = new DataTable();
                            dtAccessoiresLockup = new DataTable();
                            dtAccessoiresVolBooster = new DataTable();
                            dtAccessoiresVoltank = new DataTable();
                            // For brand 101, all nine accessory sub-sections are fetched with the
                            // first numeric argument 4 and ids 401 to 409, under the "Accessory"
                            // category. The labels passed here are the same "Accessory-..."
                            // strings that the styling pass bolds.
                            if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                            {
                                dtAccessoiresPosit = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    401, "Accessory", "Accessory-Positioner");
                                dtAccessoiresSole = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    402, "Accessory", "Accessory-Solenoid");
                                dtAccessoiresAir = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    403, "Accessory", "Accessory-Airset");
                                dtAccessoiresPosInd = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    404, "Accessory", "Accessory-Position Indicator");
                                dtAccessoiresLimitSwitch = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    405, "Accessory", "Accessory-Limit Switch");
                                dtAccessoiresDribCS = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    406, "Accessory", "Accessory-Dribble Control System");
                                dtAccessoiresLockup = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    407, "Accessory", "Accessory-Lock Up Valve");
                                dtAccessoiresVolBooster = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    408, "Accessory", "Accessory-Volume Booster");
                                dtAccessoiresVoltank = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    409, "Accessory", "Accessory-Volume Tank");
                                dtCopyselinfoDisp = dtAccessoiresPosit.Clone();

                                // Merge order for brand 101: dribble control before volume booster
                                // and limit switch. The DataSet adds below use the same order, so
                                // the all-rows and diff views list sections alike.
                                dtCopyAccAll.Merge(dtAccessoiresPosit);
                                dtCopyAccAll.Merge(dtAccessoiresSole);
                                dtCopyAccAll.Merge(dtAccessoiresAir);
                                dtCopyAccAll.Merge(dtAccessoiresPosInd);
                                dtCopyAccAll.Merge(dtAccessoiresDribCS);
                                dtCopyAccAll.Merge(dtAccessoiresVolBooster);
                                dtCopyAccAll.Merge(dtAccessoiresLimitSwitch);
                                dtCopyAccAll.Merge(dtAccessoiresLockup);
                                dtCopyAccAll.Merge(dtAccessoiresVoltank);
                                // Each fetched table must not already belong to another DataSet,
                                // and names must be distinct when added. The renames that follow
                                // go by index and match this add order.
                                dsComparesellInfo.Tables.Add(dtAccessoiresPosit);
                                dsComparesellInfo.Tables.Add(dtAccessoiresSole);
                                dsComparesellInfo.Tables.Add(dtAccessoiresAir);
                                dsComparesellInfo.Tables.Add(dtAccessoiresPosInd);
                                dsComparesellInfo.Tables.Add(dtAccessoiresDribCS);
                                dsComparesellInfo.Tables.Add(dtAccessoiresVolBooster);
                                dsComparesellInfo.Tables.Add(dtAccessoiresLimitSwitch);
                                dsComparesellInfo.Tables.Add(dtAccessoiresLockup);
                                dsComparesellInfo.Tables.Add(dtAccessoiresVoltank);
                                dsComparesellInfo.Tables[0].TableName = "dtPositioner4";
                                dsComparesellInfo.Tables[1].TableName = "dtAccessoriesSolenoid4";
                                dsComparesellInfo.Tables[2].TableName = "dtAirset4";
                                dsComparesellInfo.Tables[3].TableName = "dtPositionIndicator4";
                                dsComparesellInfo.Tables[4].TableName = "dtDribbledControlSystem4";
                                dsComparesellInfo.Tables[5].TableName = "dtVolumeBooster4";
                                dsComparesellInfo.Tables[6].TableName = "dtLimitSwitch4";
                                dsComparesellInfo.Tables[7].TableName = "dtLockUpValve4";
                                dsComparesellInfo.Tables[8].TableName = "dtVolumeTank4";
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                            {
                                dtAccessoiresPosit = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                401, "Accessory", "Accessory-Positioner");
                                dtAccessoiresSole = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    402, "Accessory", "Accessory-Solenoid");
                                dtAccessoiresAir = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    403, "Accessory", "Accessory-Airset");
                                dtAccessoiresPosInd = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    404, "Accessory", "Accessory-Position Indicator");
                                dtAccessoiresVolBooster = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    408, "Accessory", "Accessory-Volume Booster");
                                dtAccessoiresLimitSwitch = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    405, "Accessory", "Accessory-Limit Switch");

                                dtAccessoiresDribCS = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    406, "Accessory", "Accessory-Dribble Control System");
                                dtAccessoiresLockup = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    407, "Accessory", "Accessory-Lock Up Valve");
                                dtAccessoiresVoltank = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4,
                                    409, "Accessory", "Accessory-Volume Tank");
                                dtCopyselinfoDisp = dtAccessoiresPosit.Clone();

                                dtCopyAccAll.Merge(dtAccessoiresPosit);
                                dtCopyAccAll.Merge(dtAccessoiresSole);
                                dtCopyAccAll.Merge(dtAccessoiresAir);
                                dtCopyAccAll.Merge(dtAccessoiresPosInd);
                                dtCopyAccAll.Merge(dtAccessoiresVolBooster);
                                dtCopyAccAll.Merge(dtAccessoiresLimitSwitch);
                                dtCopyAccAll.Merge(dtAccessoiresDribCS);
                                dtCopyAccAll.Merge(dtAccessoiresLockup);
                                dtCopyAccAll.Merge(dtAccessoiresVoltank);
                                dsComparesellInfo.Tables.Add(dtAccessoiresPosit);
                                dsComparesellInfo.Tables.Add(dtAccessoiresSole);
                                dsComparesellInfo.Tables.Add(dtAccessoiresAir);
                                dsComparesellInfo.Tables.Add(dtAccessoiresPosInd);
                                dsComparesellInfo.Tables.Add(dtAccessoiresVolBooster);
                                dsComparesellInfo.Tables.Add(dtAccessoiresLimitSwitch);
                                dsComparesellInfo.Tables.Add(dtAccessoiresDribCS);
                                dsComparesellInfo.Tables.Add(dtAccessoiresLockup);
                                dsComparesellInfo.Tables.Add(dtAccessoiresVoltank);
                                dsComparesellInfo.Tables[0].TableName = "dtPositioner4";
                                dsComparesellInfo.Tables[1].TableName = "dtAccessoriesSolenoid4";
                                dsComparesellInfo.Tables[2].TableName = "dtAirset4";
                                dsComparesellInfo.Tables[3].TableName = "dtPositionIndicator4";
                                dsComparesellInfo.Tables[4].TableName = "dtVolumeBooster4";
                                dsComparesellInfo.Tables[5].TableName = "dtLimitSwitch4";
                                dsComparesellInfo.Tables[6].TableName = "dtDribbledControlSystem4";
                                dsComparesellInfo.Tables[7].TableName = "dtLockUpValve4";
                                dsComparesellInfo.Tables[8].TableName = "dtVolumeTank4";

                            }
                            // With no tables in the DataSet (any brand other than 101 or 102),
                            // this loop does nothing and dtCopyAccDiff keeps no columns and no
                            // rows.
                            foreach (DataTable dt in dsComparesellInfo.Tables)
                            {
                                // As in the other combined views, this named table is replaced by
                                // the clone on the next line.
                                DataTable df = new DataTable(dt.TableName + "Diff");
                                df = dt.Clone();
                                if (dt.Rows.Count > 0)
                                {
                                    dr = df.NewRow();
                                    dr["Attribute"] = dt.Rows[0][0];
                                    df.Rows.Add(dr);
                                    for (int i = 1; i < dt.Rows.Count; i++) //Row
                                    {
                                        if (dt.Rows[i][1].ToString() != dt.Rows[i][2].ToString())
                                        {
                                            dr = df.NewRow();
                                            dr["Attribute"] = dt.Rows[i][0];
                                            dr["FirstAllData"] = dt.Rows[i][1];
                                            dr["SecondAllData"] = dt.Rows[i][2];
                                            df.Rows.Add(dr);
                                        }
                                    }
                                    // An accessory with no differing rows is left out of the diff
                                    // view, title included. Example: if only the Solenoid has a
                                    // differing attribute, the diff view holds the Solenoid title
                                    // row and that one row.
                                    if (df.Rows.Count > 1)
                                    {
                                        dtCopyAccDiff.Merge(df);
                                    }
                                }
                            }
                            // Here, unlike Tags 1 and 15, the diff table is bound only when it has
                            // rows. When every accessory matches, the grid stays cleared instead
                            // of showing an empty table.
                            if (checkBox1.Checked)
                            {
                                if (dtCopyAccDiff.Rows.Count > 0)
                                {
                                    // Captions are set by index. This relies on the first merged
                                    // accessory table having its columns in the Attribute,
                                    // FirstAllData, SecondAllData order, since the merge target
                                    // took its schema from that table.
                                    dtCopyAccDiff.Columns[1].Caption = headerFirstLineItemDesc;
                                    dtCopyAccDiff.Columns[2].Caption = headerSecondLineItemDesc;
                                    c1FlexGrid1.DataSource = dtCopyAccDiff;
                                }
                            }
                            else if (dtCopyAccAll.Columns.Count > 2)
                            {
                                dtCopyAccAll.Columns[1].Caption = headerFirstLineItemDesc;
                                dtCopyAccAll.Columns[2].Caption = headerSecondLineItemDesc;
                                c1FlexGrid1.DataSource = dtCopyAccAll;
                            }
                            // These tables are disposed after both views were filled by Merge,
                            // which copies rows. The bound table does not rely on them.
                            dtAccessoiresPosit.Dispose();
                            dtAccessoiresSole.Dispose();
                            dtAccessoiresAir.Dispose();
                            dtAccessoiresPosInd.Dispose();
                            dtAccessoiresVolBooster.Dispose();
                            dtAccessoiresLimitSwitch.Dispose();
                            dtAccessoiresDribCS.Dispose();
                            dtAccessoiresLockup.Dispose();
                            dtAccessoiresVoltank.Dispose();
                        }
                        break;
                    // Material attributes for iTagNo, fetched with the "Material" category and
                    // sAttributeHeader as the label. Filter and bind follow the Selection case.
                    case 5:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            dtCopyMaterial = new DataTable();
                            dtCopyMaterialDisp = new DataTable();
                            dtCopyMaterial = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, iTagNo,
                                                1, "Material", sAttributeHeader);
                            dtCopyMaterialDisp = dtCopyMaterial.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = dtCopyMaterialDisp.NewRow();
                                // Assumes the fetched material table has at least one row. If it
                                // is empty, the read fails and the error box is shown.
                                dr["Attribute"] = dtCopyMaterial.Rows[0][0];
                                dtCopyMaterialDisp.Rows.Add(dr);
                                for (int i = 1; i < dtCopyMaterial.Rows.Count; i++)
                                {
                                    if (dtCopyMaterial.Rows[i][1].ToString() != dtCopyMaterial.Rows[i][2].ToString())
                                    {
                                        dr = dtCopyMaterialDisp.NewRow();
                                        dr["Attribute"] = dtCopyMaterial.Rows[i][0];
                                        dr["FirstAllData"] = dtCopyMaterial.Rows[i][1];
                                        dr["SecondAllData"] = dtCopyMaterial.Rows[i][2];
                                        dtCopyMaterialDisp.Rows.Add(dr);
                                    }
                                }
                                // Binding happens only when at least one material attribute
                                // differs between the two value columns.
                                if (dtCopyMaterialDisp.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = dtCopyMaterialDisp;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtCopyMaterial;
                            }
                            if (dtCopyMaterial.Rows.Count > 0)
                            {
                                dtCopyMaterial = null;
                            }
                        }
                        break;
                    // ItemInfo attributes for iTagNo, fetched with the "ItemInfo" category and
                    // sAttributeHeader as the label, following the same pattern as the other
                    // iTagNo categories.
                    case 6:
                        {
                            if (c1FlexGrid1.DataSource != null)
                            {
                                c1FlexGrid1.DataSource = null;
                            }
                            dtCopyItemInfo = new DataTable();
                            dtCopyItemInfoDisp = new DataTable();
                            dtCopyItemInfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, iTagNo,
                                                1, "ItemInfo", sAttributeHeader);
                            dtCopyItemInfoDisp = dtCopyItemInfo.Clone();
                            if (checkBox1.Checked)
                            {
                                dr = dtCopyItemInfoDisp.NewRow();
                                dr["Attribute"] = dtCopyItemInfo.Rows[0][0];
                                dtCopyItemInfoDisp.Rows.Add(dr);
                                for (int i = 1; i < dtCopyItemInfo.Rows.Count; i++)
                                {
                                    if (dtCopyItemInfo.Rows[i][1].ToString() != dtCopyItemInfo.Rows[i][2].ToString())
                                    {
                                        dr = dtCopyItemInfoDisp.NewRow();
                                        dr["Attribute"] = dtCopyItemInfo.Rows[i][0];
                                        dr["FirstAllData"] = dtCopyItemInfo.Rows[i][1];
                                        dr["SecondAllData"] = dtCopyItemInfo.Rows[i][2];
                                        dtCopyItemInfoDisp.Rows.Add(dr);
                                    }
                                }
                                // With only the title row in the filtered copy, nothing is bound
                                // and the grid stays cleared.
                                if (dtCopyItemInfoDisp.Rows.Count > 1)
                                {
                                    c1FlexGrid1.DataSource = dtCopyItemInfoDisp;
                                }
                            }
                            else
                            {
                                c1FlexGrid1.DataSource = dtCopyItemInfo;
                            }

                            if (dtCopyItemInfo.Rows.Count > 0)
                            {
                                dtCopyItemInfo = null;
                            }
                        }
                        break;

                }

                // Styling runs only when some case actually bound a table. If a diff view was left
                // unbound, the grid has no data source and this block is skipped.
                if (c1FlexGrid1.Rows.Count > 0 && c1FlexGrid1.DataSource != null)
                {
                    // TopLine is a bold version of the grid's own font. It marks section title
                    // rows in both views.
                    CellStyle csTopRow = c1FlexGrid1.Styles.Add("TopLine");
                    csTopRow.Font = new System.Drawing.Font(c1FlexGrid1.Font, FontStyle.Bold);
                    // This loop starts at row 0, so every grid row is tested against the label
                    // list, including the first row.
                    for (int i = 0; i < c1FlexGrid1.Rows.Count; i++)
                    {
                        // The code reads the attribute text from grid column 1 and the two values
                        // from columns 2 and 3, so grid column indexes are one higher than the
                        // bound table's indexes. A row is bolded only when its attribute text
                        // exactly matches one of these labels, including case and spacing.
                        if (c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Positioner"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Solenoid"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Airset"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Position Indicator"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Dribble Control System"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Volume Booster"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Limit Switch"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Lock Up Valve"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Accessory-Volume Tank"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Selection"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Material"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Actuator"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Item Information"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Service Condition-1"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Service Condition-2"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Service Condition-3"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Service Condition-4"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Service Condition-5"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Fluid Data"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Pipe Line Data"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Design Conditions"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Line Item Information"
                            || c1FlexGrid1.Rows[i][1].ToString() == "Item Settings")
                        {
                            // Assigning Row.Style replaces any style the row had. It does not
                            // combine styles.
                            c1FlexGrid1.Rows[i].Style = c1FlexGrid1.Styles["TopLine"];
                        }
                    }
                    // In diff mode every row except the titles already differs, so the red pass
                    // runs only for the all-rows view, where it picks out the differing rows.
                    if (!checkBox1.Checked)
                    {
                        CellStyle csTopRow1 = c1FlexGrid1.Styles.Add("DifferentAttr");
                        csTopRow1.ForeColor = System.Drawing.Color.Red;
                        // Starts at 1 so grid row 0 is not compared.
                        for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
                        {
                            // Like the diff filter, this compares values as text, so a row counts
                            // as differing here exactly when it would survive the diff filter.
                            // Title rows whose value cells render as the same text, such as two
                            // empty cells, stay unmarked.
                            if (c1FlexGrid1.Rows[i][2].ToString() != c1FlexGrid1.Rows[i][3].ToString())
                            {
                                // This replaces the row's style. A bolded title row whose two
                                // value cells differ ends up red and not bold, because this pass
                                // runs after the bold pass.
                                c1FlexGrid1.Rows[i].Style = c1FlexGrid1.Styles["DifferentAttr"];
                            }
                        }
                    }
                }
                // Runs after every call that does not throw, whether or not a table was bound and
                // whatever Tag was given.
                setGridProperty();
            }
            catch (Exception ex)
            {
                // The message names the form and method, then the exception text. Because this
                // catch covers the whole method, an empty table in any single-section diff case
                // ends here with the grid already cleared and setGridProperty not run.
                frmMsgBox.Show("frmCompare : GetCompareData -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
