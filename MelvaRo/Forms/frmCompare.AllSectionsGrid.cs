/*
 * Builds a side-by-side comparison of two revisions' attributes and shows it in c1FlexGrid1. For
 * the two handled brands, each section's rows come from a separate RevisionAttributes call and are
 * collected in a DataSet, in a brand-specific order. Every section is merged into a full table,
 * and a second table keeps only each section's first row plus the rows whose two value columns
 * differ. checkBox1 chooses which table is bound. Recognised section titles are then bolded, in
 * the full view rows with differing values turn red, and setGridProperty runs last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using System.Data.SqlClient;
using melvoLin;


using Microsoft.Reporting.WinForms;
using SPLPDFMerger;

namespace MelvaRo.Forms
{
    public partial class frmCompare : Form
    {
    #region " Methods "

        public void ShowAllAttributes()
        {
            // All tables are created up front, even those a brand branch later replaces, so the
            // finally block can call Dispose on every one without null checks even when an
            // exception is thrown before any section is fetched.
            DataTable FinalTable = new DataTable();
            DataTable lineiteminformation = new DataTable();
            DataTable fluiddata = new DataTable();
            DataTable pipeline = new DataTable();
            DataTable designcondition = new DataTable();
            DataTable itemsetting = new DataTable();
            DataTable condition1 = new DataTable();
            DataTable condition2 = new DataTable();
            DataTable condition3 = new DataTable();
            DataTable condition4 = new DataTable();
            DataTable selection = new DataTable();
            DataTable material = new DataTable();
            DataTable actuator = new DataTable();
            DataTable positioner = new DataTable();
            DataTable Solenoid = new DataTable();
            DataTable airset = new DataTable();
            DataTable positionindicator = new DataTable();
            DataTable limitswitch = new DataTable();
            DataTable iteminfo = new DataTable();
            DataTable dt = new DataTable();
            DataTable finalfirst = new DataTable();
            DataTable dcs = new DataTable();
            DataTable lvu = new DataTable();
            DataTable boost = new DataTable();
            DataTable volumetank = new DataTable();

            try
            {
                DataRow dr;

                DataSet ds = new DataSet();
                // finalfirst is the full view: one Attribute column and one column per compared
                // revision. Every section table is merged into it below.
                finalfirst.Columns.Add("Attribute");
                finalfirst.Columns.Add("FirstAllData");
                finalfirst.Columns.Add("SecondAllData");
                // Clone copies only the three columns, so FinalTable starts empty with the same
                // layout. It must be cloned before the merge loop fills finalfirst, or the
                // filtered view would start with every row.
                FinalTable = finalfirst.Clone();
               
                // Only the Elsato and Calrivan brands load sections. For any other brand ds stays
                // empty, so both views bind with just the three captioned columns and no rows.
                if (melvoLin.ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato)
                {
                    // Each section is fetched on its own with the current brand, two numeric
                    // codes, a group name and a section title. The order of these calls has no
                    // effect; the order of the ds.Tables.Add calls below decides where each
                    // section appears.
                    lineiteminformation = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 16, "SERVICECONDITION", "Line Item Information");
                    fluiddata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 11, "SERVICECONDITION", "Fluid Data");
                    pipeline = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 12, "SERVICECONDITION", "Pipe Line Data");
                    designcondition = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 13, "SERVICECONDITION", "Design Conditions");
                    itemsetting = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 14, "SERVICECONDITION", "Item Settings");
                    condition1 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 101, "SERVICECONDITION", "Service Condition-1");
                    condition2 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 102, "SERVICECONDITION", "Service Condition-2");
                    condition3 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 103, "SERVICECONDITION", "Service Condition-3");
                    condition4 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 104, "SERVICECONDITION", "Service Condition-4");

                    selection = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 2, 1, "Selection", "Selection");
                    material = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 5, 1, "Material", "Material");
                    actuator = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 3, 1, "Actuator", "Actuator");
                    positioner = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 401, "Accessory", "Accessory-Positioner");
                    Solenoid = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 402, "Accessory", "Accessory-Solenoid");
                    airset = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 403, "Accessory", "Accessory-Airset");
                    positionindicator = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 404, "Accessory", "Accessory-Position Indicator");
                    limitswitch = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 405, "Accessory", "Accessory-Limit Switch");
                    dcs  = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 406, "Accessory", "Accessory-Dribble Control System");
                    lvu = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 407, "Accessory", "Accessory-Lock Up Valve");
                    boost = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 408, "Accessory", "Accessory-Volume Booster");
                    volumetank = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 409, "Accessory", "Accessory-Volume Tank");
                    iteminfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 6, 1, "ItemInfo", "Item Information");

                    // Add order fixes both the section order in the grid and the index each table
                    // gets in ds.Tables. The renaming below relies on that index, so a table added
                    // here must be renamed at the matching position.
                    ds.Tables.Add(lineiteminformation);
                    ds.Tables.Add(fluiddata);
                    ds.Tables.Add(pipeline);
                    ds.Tables.Add(designcondition);
                    ds.Tables.Add(itemsetting);
                    ds.Tables.Add(condition1);
                    ds.Tables.Add(condition2);
                    ds.Tables.Add(condition3);
                    ds.Tables.Add(condition4);
                    ds.Tables.Add(selection);
                    ds.Tables.Add(material);
                    ds.Tables.Add(actuator);
                    ds.Tables.Add(positioner);
                    ds.Tables.Add(Solenoid);
                    ds.Tables.Add(airset);
                    ds.Tables.Add(positionindicator);
                    ds.Tables.Add(dcs);
                    ds.Tables.Add(boost);
                    ds.Tables.Add(limitswitch);
                    ds.Tables.Add(lvu);
                    ds.Tables.Add(volumetank);
                    ds.Tables.Add(iteminfo);

                    // Tables are renamed by position, so moving an Add above without moving its
                    // name here gives a section another section's name. Each name is carried into
                    // that section's filtered copy through Clone.
                    ds.Tables[0].TableName = "dtLineItemInformation";
                    ds.Tables[1].TableName = "dtFluidData";
                    ds.Tables[2].TableName = "dtPipeLineData";
                    ds.Tables[3].TableName = "dtDesignConditions";
                    ds.Tables[4].TableName = "dtItemSettings";
                    ds.Tables[5].TableName = "dtCondition1Data";
                    ds.Tables[6].TableName = "dtCondition2Data";
                    ds.Tables[7].TableName = "dtCondition3Data";
                    ds.Tables[8].TableName = "dtCondition4Data";
                    ds.Tables[9].TableName = "dtSelection";
                    ds.Tables[10].TableName = "dtMaterial";
                    ds.Tables[11].TableName = "dtActuator";
                    ds.Tables[12].TableName = "dtPositioner";
                    ds.Tables[13].TableName = "dtAccessoriesSolenoid";
                    ds.Tables[14].TableName = "dtAirset";
                    ds.Tables[15].TableName = "dtPositionIndicator";
                    ds.Tables[16].TableName = "dtDribbledControlSystem";
                    ds.Tables[17].TableName = "dtVolumeBooster";
                    ds.Tables[18].TableName = "dtLimitSwitch";
                    ds.Tables[19].TableName = "dtLockUpValve";
                    ds.Tables[20].TableName = "dtVolumeTank";
                    ds.Tables[21].TableName = "dtItemInfo";
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)
                {
                    // Requests the same sections with the same arguments as the Elsato branch. It
                    // differs only in the order the accessory tables are added: Volume Booster,
                    // Limit Switch and Dribble Control System come before Lock Up Valve here.
                    lineiteminformation = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 16, "SERVICECONDITION", "Line Item Information");
                    fluiddata = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 11, "SERVICECONDITION", "Fluid Data");
                    pipeline = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 12, "SERVICECONDITION", "Pipe Line Data");
                    designcondition = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 13, "SERVICECONDITION", "Design Conditions");
                    itemsetting = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 14, "SERVICECONDITION", "Item Settings");
                    condition1 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 101, "SERVICECONDITION", "Service Condition-1");
                    condition2 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 102, "SERVICECONDITION", "Service Condition-2");
                    condition3 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 103, "SERVICECONDITION", "Service Condition-3");
                    condition4 = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 1, 104, "SERVICECONDITION", "Service Condition-4");

                    selection = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 2, 1, "Selection", "Selection");
                    material = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 5, 1, "Material", "Material");
                    actuator = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 3, 1, "Actuator", "Actuator");
                    positioner = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 401, "Accessory", "Accessory-Positioner");
                    Solenoid = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 402, "Accessory", "Accessory-Solenoid");
                    airset = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 403, "Accessory", "Accessory-Airset");
                    positionindicator = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 404, "Accessory", "Accessory-Position Indicator");
                    boost = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 408, "Accessory", "Accessory-Volume Booster");
                    limitswitch = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 405, "Accessory", "Accessory-Limit Switch");
                    dcs = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 406, "Accessory", "Accessory-Dribble Control System");
                    lvu = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 407, "Accessory", "Accessory-Lock Up Valve");
                    volumetank = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 4, 409, "Accessory", "Accessory-Volume Tank");
                    iteminfo = RevisionAttributes(melvoLin.ValveConfigStore.Instance().BrandID, 6, 1, "ItemInfo", "Item Information");

                    ds.Tables.Add(lineiteminformation);
                    ds.Tables.Add(fluiddata);
                    ds.Tables.Add(pipeline);
                    ds.Tables.Add(designcondition);
                    ds.Tables.Add(itemsetting);
                    ds.Tables.Add(condition1);
                    ds.Tables.Add(condition2);
                    ds.Tables.Add(condition3);
                    ds.Tables.Add(condition4);
                    ds.Tables.Add(selection);
                    ds.Tables.Add(material);
                    ds.Tables.Add(actuator);
                    ds.Tables.Add(positioner);
                    ds.Tables.Add(Solenoid);
                    ds.Tables.Add(airset);
                    ds.Tables.Add(positionindicator);
                    ds.Tables.Add(boost);
                    ds.Tables.Add(limitswitch);
                    ds.Tables.Add(dcs);
                    ds.Tables.Add(lvu);
                    ds.Tables.Add(volumetank);
                    ds.Tables.Add(iteminfo);

                    // Names follow this branch's add order, so index 16 is the volume booster here
                    // but the dribble control system in the Elsato branch.
                    ds.Tables[0].TableName = "dtLineItemInformation";
                    ds.Tables[1].TableName = "dtFluidData";
                    ds.Tables[2].TableName = "dtPipeLineData";
                    ds.Tables[3].TableName = "dtDesignConditions";
                    ds.Tables[4].TableName = "dtItemSettings";
                    ds.Tables[5].TableName = "dtCondition1Data";
                    ds.Tables[6].TableName = "dtCondition2Data";
                    ds.Tables[7].TableName = "dtCondition3Data";
                    ds.Tables[8].TableName = "dtCondition4Data";
                    ds.Tables[9].TableName = "dtSelection";
                    ds.Tables[10].TableName = "dtMaterial";
                    ds.Tables[11].TableName = "dtActuator";
                    ds.Tables[12].TableName = "dtPositioner";
                    ds.Tables[13].TableName = "dtAccessoriesSolenoid";
                    ds.Tables[14].TableName = "dtAirset";
                    ds.Tables[15].TableName = "dtPositionIndicator";
                    ds.Tables[16].TableName = "dtVolumeBooster";
                    ds.Tables[17].TableName = "dtLimitSwitch";
                    ds.Tables[18].TableName = "dtDribbledControlSystem";
              
                    ds.Tables[19].TableName = "dtLockUpValve";
                    ds.Tables[20].TableName = "dtVolumeTank";
                    ds.Tables[21].TableName = "dtItemInfo";
                }

                // Processes sections in DataSet order. Each one goes whole into the full view and,
                // if it has any differences, into the filtered view.
                foreach (DataTable ldt in ds.Tables)
                {
                    // The full view gets every row of the section, including rows whose two values
                    // match, so identical attributes stay visible when checkBox1 is unchecked.
                    finalfirst.Merge(ldt);
                    DataTable combinefirst = new DataTable(ldt.TableName + "Diff");
                    // The clone gives the filtered copy the section's columns and table name but
                    // no rows, so only rows chosen below end up in it.
                    combinefirst = ldt.Clone();
                    // An empty section is skipped entirely. It adds no header row to the filtered
                    // view, and the Rows[0] access below cannot fail.
                    if (ldt.Rows.Count > 0)
                    {
                        dr = combinefirst.NewRow();
                        // The section's first row is treated as its header. Only its Attribute
                        // text is copied, so in the filtered view the header shows no values even
                        // if the source row had some.
                        dr[ "Attribute"] = ldt.Rows[0][0];
                        combinefirst.Rows.Add(dr);

                        // Starts at 1 because row 0 is the header copied above. Each remaining row
                        // is kept only when its two value columns differ.
                        for (int lint = 1; lint < ldt.Rows.Count; lint++)
                        {
                            // Values are compared as strings, so DBNull and an empty string count
                            // as equal. For example, "2" against "3" keeps the row, while "4"
                            // against "4" drops it.
                            if (ldt.Rows[lint][1].ToString() != ldt.Rows[lint][2].ToString())
                            {
                                dr = combinefirst.NewRow();
                                dr["Attribute"] = ldt.Rows[lint][0];
                                dr["FirstAllData"] = ldt.Rows[lint][1];
                                dr["SecondAllData"] = ldt.Rows[lint][2];
                                combinefirst.Rows.Add(dr);
                            }
                        }
                        // More than one row means at least one difference besides the header. A
                        // section where everything matches is left out of the filtered view,
                        // header included.
                        if (combinefirst.Rows.Count > 1)
                        {
                            FinalTable.Merge(combinefirst);
                        }
                    }
                }
                // Checked shows only differences, unchecked shows everything. The captions on
                // columns 1 and 2 label the two revisions' value columns in the grid.
                if (checkBox1.Checked)
                {
                    FinalTable.Columns[1].Caption = headerFirstLineItemDesc;
                    FinalTable.Columns[2].Caption = headerSecondLineItemDesc;
                    c1FlexGrid1.DataSource = FinalTable;
                }
                else
                {
                    finalfirst.Columns[1].Caption = headerFirstLineItemDesc;
                    finalfirst.Columns[2].Caption = headerSecondLineItemDesc;
                    // The unfiltered view binds every attribute row from every section.
                    c1FlexGrid1.DataSource = finalfirst; // bind all entries
                }
                // A single bold style, built from the grid's own font, is shared by all section
                // title rows.
                CellStyle cs = c1FlexGrid1.Styles.Add("TopLine");
                cs.Font = new Font(c1FlexGrid1.Font, FontStyle.Bold);
                // Grid indexes are one above the data table's: row 0 and column 0 are fixed header
                // cells. So grid column 1 holds Attribute, and the loop starts at row 1.
                for (int lint = 1; lint < c1FlexGrid1.Rows.Count; lint++)
                {
                    // The Attribute text is matched against the section titles passed to
                    // RevisionAttributes. Any data row whose Attribute happens to equal one of
                    // these strings is bolded as well.
                    if (c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Positioner" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Solenoid" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Airset" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Position Indicator" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Dribble Control System" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Volume Booster" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Limit Switch" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Lock Up Valve" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Accessory-Volume Tank" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Selection" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Material" || c1FlexGrid1.Rows[lint][1].ToString() == "Actuator" ||
                        c1FlexGrid1.Rows[lint][1].ToString() == "Item Information" || c1FlexGrid1.Rows[lint][1].ToString() == "Service Condition-1"
                        || c1FlexGrid1.Rows[lint][1].ToString() == "Service Condition-2" || c1FlexGrid1.Rows[lint][1].ToString() == "Service Condition-3"
                        || c1FlexGrid1.Rows[lint][1].ToString() == "Service Condition-4" || c1FlexGrid1.Rows[lint][1].ToString() == "Service Condition-5"
                        || c1FlexGrid1.Rows[lint][1].ToString() == "Fluid Data" || c1FlexGrid1.Rows[lint][1].ToString() == "Pipe Line Data"
                        || c1FlexGrid1.Rows[lint][1].ToString() == "Design Conditions" || c1FlexGrid1.Rows[lint][1].ToString() == "Line Item Information"  || c1FlexGrid1.Rows[lint][1].ToString() == "Item Settings") 
                    {
                        // Assigning Rows[lint].Style replaces the row's style rather than
                        // combining it. A later style assigned to the same row wins.
                        c1FlexGrid1.Rows[lint].Style = c1FlexGrid1.Styles["TopLine"];
                    }
                }

                // Red marking applies only to the full view, where matching and differing rows are
                // mixed. In the filtered view every non-header row already differs.
                if (!checkBox1.Checked)
                {
                    CellStyle cs1 = c1FlexGrid1.Styles.Add("DifferentAttr");
                    cs1.ForeColor = Color.Red;
                    for (int lint = 1; lint < c1FlexGrid1.Rows.Count; lint++)
                    {
                        // Grid columns 2 and 3 are the two revisions' values, compared as strings
                        // just like the filter above. A bold title row whose value cells differ is
                        // switched to red here and loses its bold style.
                        if (c1FlexGrid1.Rows[lint][2].ToString() != c1FlexGrid1.Rows[lint][3].ToString())
                        {
                            c1FlexGrid1.Rows[lint].Style = c1FlexGrid1.Styles["DifferentAttr"];
                        }
                    }
                }
                // Runs only after binding and row styling succeed. An exception earlier skips it.
                setGridProperty();

            }
            catch (Exception generatedExceptionName)
            {
                // Every failure in loading, merging or styling ends here. The message names the
                // form and method, nothing is rethrown, and the grid keeps whatever was bound or
                // styled before the failure.
                frmMsgBox.Show("frmCompare : ShowAllAttributes -" + generatedExceptionName.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // The section tables are disposed whether or not an exception occurred. finalfirst
                // and FinalTable are not disposed here, and one of them stays bound as the grid's
                // DataSource after the method returns.
                lineiteminformation.Dispose();
                fluiddata.Dispose();
                pipeline.Dispose();
                designcondition.Dispose();
                itemsetting.Dispose();
                condition1.Dispose();
                condition2.Dispose();
                condition3.Dispose();
                condition4.Dispose();
                dt.Dispose();
                selection.Dispose();
                material.Dispose();
                actuator.Dispose();
                positioner.Dispose();
                Solenoid.Dispose();
                airset.Dispose();
                positionindicator.Dispose();
                limitswitch.Dispose();
                dcs.Dispose();
                lvu.Dispose();
                boost.Dispose();
                volumetank.Dispose();
                iteminfo.Dispose();
            }
        }
        #endregion
    }


}
