using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using MYOB.Central.WS;
using System.Text;
using Renladex.VPM.Client.Reports;
using Renladex.VPM.Client.UIHelperClasses;
using System.Windows.Forms;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using MYOB.Central.Common;
using System.Collections.Generic;
using static Renladex.VPM.Client.UIHelperClasses.modEnums.SmartReportOptions;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class List
    {
        public static DataSet GetUsersFromList(Enums.eFindType eFindType, int ListID)
        {
            if (eFindType == Enums.eFindType.Task)
            {
                return WebServices.List.ReturnAssignmentsByListID(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, ListID);
            }

            var users = WebServices.List.ReturnContactsByListID(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, ListID, LocalSettings.EmployeeID);
            PostProcessUsersFromList(eFindType, ref users);
            return users;
        }

        public static UsersFromReportResult GetUsersFromReport(Enums.eFindType eFindType, int ReportTemplateID, int ReportID, string spName, string Title, int BasedOnTemplateID, int ReportDateTypeID)
        {
            DataSet resultData = null;
            UsersFromReportResult UsersFromRptResult = null;


            //Create Blank
            VizReportsRefine refineObj = new VizReportsRefine(ReportID, Title, spName, ReportTemplateID, BasedOnTemplateID, true, ReportDateTypeID);
            //Call Refine
            frmVizReportsRefine refine = new frmVizReportsRefine(refineObj);
            resultData = refine.ResultData;
            DateTime? EndDate = refine.EndDate;
            DateTime? StartDate = refine.StartDate;
            refine = null;
            if (resultData != null)
            {
                DataSet usersToOpenDataSet;
                var switchExpr = eFindType;
                switch (switchExpr)
                {
                    case Enums.eFindType.Task:
                        {
                            if (resultData.Tables[0].Columns["AssignmentID"] != null)
                            {
                                var sWriter = new StringWriter();
                                var xWriter = new System.Xml.XmlTextWriter(sWriter);
                                xWriter.WriteStartElement("Assignments");
                                int loopTo = resultData.Tables[0].DefaultView.Count - 1;
                                for (int rowIndex = 0; rowIndex <= loopTo; rowIndex++)
                                {
                                    var row = resultData.Tables[0].DefaultView[rowIndex];
                                    xWriter.WriteStartElement("Table");
                                    xWriter.WriteAttributeString("ID", Conversions.ToString(row["AssignmentID"]));
                                    xWriter.WriteEndElement();
                                }

                                xWriter.WriteEndElement();
                                xWriter.Flush();
                                usersToOpenDataSet = WebServices.List.ReturnAssignmentsByXml(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, sWriter.ToString());
                                resultData.Tables[0].TableName = "ReportData";
                                usersToOpenDataSet.Tables.Add(resultData.Tables[0].Copy());
                                resultData = usersToOpenDataSet;
                            }
                            else
                            {
                                MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("List.Report.MissingAssignmentID.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("List.Report.MissingAssignmentID.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                resultData = null;
                            }

                            break;
                        }

                    default:
                        {
                            if (resultData.Tables[0].Columns["ContactID"] != null)
                            {
                                var sb = new StringBuilder();
                                // Open header object
                                sb.Append("<xml>");
                                var cIDs = new List<int>(); 
                                // Loop through all ResultsIDs
                                int loopTo1 = resultData.Tables[0].DefaultView.Count - 1;
                                for (int idx = 0; idx <= loopTo1; idx++)
                                {
                                    var row = resultData.Tables[0].DefaultView[idx];
                                    // Add the row to the xml document
                                    int cID = Conversions.ToInteger(row["ContactID"]);
                                    if (!cIDs.Contains(cID))
                                    {
                                        sb.Append("<row ContactID=\"" + Conversions.ToString(cID) + "\"/>");
                                        cIDs.Add(cID);
                                    }
                                }

                                // Close header object
                                sb.Append("</xml>");
                                usersToOpenDataSet = WebServices.List.ReturnContactsByXml(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, sb.ToString(), LocalSettings.EmployeeID);
                                PostProcessUsersFromList(eFindType, ref usersToOpenDataSet);
                                resultData.Tables[0].TableName = "ReportData";
                                usersToOpenDataSet.Tables.Add(resultData.Tables[0].Copy());
                                resultData = usersToOpenDataSet;
                            }
                            else
                            {
                                MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("List.Report.MissingContactID.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("List.Report.MissingContactID.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                resultData = null;
                            }

                            break;
                        }
                }
            }

            if (resultData is object)
            {
                UsersFromRptResult = new UsersFromReportResult();
                UsersFromRptResult.ResultDs = resultData;
                UsersFromRptResult.EndDate = EndDate;
                UsersFromRptResult.StartDate = StartDate;
            }

            return UsersFromRptResult;
        }

        private static void PostProcessUsersFromList(Enums.eFindType eFindType, ref DataSet DS)
        {
            var eFindTypeExpr = eFindType;
            switch (eFindTypeExpr)
            {
                case Enums.eFindType.Touch:
                case Enums.eFindType.Contact:
                    {
                        DS.Tables[0].Columns["ID"].ColumnName = "TempID";
                        // switch around the client and the contact id so the touch status options ...
                        DS.Tables[0].Columns["ClientID"].ColumnName = "ID"; // ... open in the double click event a contact (not client) by default
                        DS.Tables[0].Columns["TempID"].ColumnName = "ClientID";
                        break;
                    }
            }
        }

        public static DataSet ReturnLists(ListTypes ListType)
        {
            var lsts = new DataSet();
            lsts = WebServices.List.ReturnLists(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, (int)ListType);
            return lsts;
        }
        public static DataSet ReturnAllReports(ListTypes ListType)
        {
            var reports = WebServices.List.ReturnAllReports(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, (int)ListType);
            return reports;
        }

        public static DataSet ReturnReportByID(int ID)
        {
            var report = WebServices.List.ReturnReportByID(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, ID);
            return report;
        }

        public static DataSet ReturnContact(string ConnectionStringKey, int ContactID, int EmployeeID)
        {
            return WebServices.List.ReturnContact(ConnectionStringKey, ContactID, EmployeeID);
        }

        public static DataSet ReturnAssignment(string ConnectionStringKey, int AssignmentID)
        {
            return WebServices.List.ReturnAssignment(ConnectionStringKey, AssignmentID);
        }

        public class MyListItem
        {
            private string mKey;
            private int mValue;
            private bool mLock;
            private object mTag;
            public MyListItem(string Key, int Value)
            {
                mKey = Key;
                mValue = Value;
            }

            public MyListItem(string Key, int Value, bool LockPosition)
            {
                mKey = Key;
                mValue = Value;
                mLock = LockPosition;
            }

            public string Key
            {
                get
                {
                    return mKey;
                }

                set
                {
                    mKey = value;
                }
            }

            public int Value
            {
                get
                {
                    return mValue;
                }

                set
                {
                    mValue = value;
                }
            }

            public bool IsLocked
            {
                get
                {
                    return mLock;
                }

                set
                {
                    mLock = value;
                }
            }

            public object Tag
            {
                get
                {
                    return mTag;
                }

                set
                {
                    mTag = RuntimeHelpers.GetObjectValue(value);
                }
            }

            public override string ToString()
            {
                return Key;
            }
        }

        public class ListBoxDragNDrop : ListBox
        {
            protected int lastMouseUpItemIndex;
            protected bool isDropSource;
            public ListBoxDragNDrop RelatedList;
            public ListBoxDragNDrop()
            {
                DoubleClick += ListBoxDragNDrop_DoubleClick;
                lastMouseUpItemIndex = -1;
                isDropSource = false;
                AllowDrop = true;
                this.SelectionMode = SelectionMode.One;
            }

            public void MoveSelectedItemToRelatedList()
            {
                if (SelectedIndex > -1 && !((MyListItem)SelectedItem).IsLocked)
                {
                    int keepAboveIndex = 0;
                    int loopTo = RelatedList.Items.Count - 1;
                    for (int iLockedItem = 0; iLockedItem <= loopTo; iLockedItem++)
                    {
                        if (((MyListItem)RelatedList.Items[iLockedItem]).IsLocked)
                        {
                            keepAboveIndex = iLockedItem;
                            break;
                        }
                    }

                    RelatedList.Items.Insert(keepAboveIndex, RuntimeHelpers.GetObjectValue(SelectedItem));
                    Items.Remove((MyListItem)SelectedItem);
                    RelatedList.SelectedIndex = keepAboveIndex;
                }
            }

            public void MoveListItemUp()
            {
                if (SelectedIndex > -1)
                {
                    int newIdx = Conversions.ToInteger(Operators.SubtractObject(SelectedIndex, 1));
                    if (newIdx < 0)
                    {
                        newIdx = 0;
                    }

                    Items.Insert(newIdx, RuntimeHelpers.GetObjectValue(SelectedItem));
                    Items.RemoveAt(SelectedIndex);
                    SelectedIndex = newIdx;
                }
            }

            public void MoveListItemDown()
            {
                if (SelectedIndex > -1)
                {
                    int newIdx = Conversions.ToInteger(AddObject(SelectedIndex, 2));
                    if (newIdx > Items.Count)
                    {
                        newIdx = Items.Count;
                    }

                    Items.Insert(newIdx, RuntimeHelpers.GetObjectValue(SelectedItem));
                    Items.RemoveAt(SelectedIndex);
                    SelectedIndex = Conversions.ToInteger(Operators.SubtractObject(newIdx, 1));
                }
            }

            private void DoButton_MoveUp(object sender, EventArgs e)
            {
                MoveListItemUp();
            }

            private void DoButton_MoveDown(object sender, EventArgs e)
            {
                MoveListItemDown();
            }

            private void ListBoxDragNDrop_DoubleClick(object sender, EventArgs e)
            {
                MoveSelectedItemToRelatedList();
            }
        }

        public enum EnumSearchMode
        {
            Text,
            Reports,
            Lists,
            Append
        }
    }
}
