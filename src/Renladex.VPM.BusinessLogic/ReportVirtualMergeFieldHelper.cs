using System;
using System.Data;

namespace Renladex.VPM.BusinessLogic
{
    /// <summary>
    /// The merge fields a debtor-statement report adds to a mail merge that the report itself has no column for: the
    /// statement totals and dates, and an "invoice table" of up to MaxInvoicesPerStatement invoices per debtor, one
    /// column per invoice field and line (InvoiceDate1, billno1, … InvoiceDate15 …).
    /// </summary>
    public class ReportVirtualMergeFieldHelper
    {
        /// <summary>The report (template) of the debtor statement with a start date.</summary>
        public const int DebtorStatementWithStartDateReportId = 1002;

        public const int MaxInvoicesPerStatement = 15;

        /// <summary>The invoice fields repeated per invoice line.</summary>
        public static readonly string[] DebtorInvoiceFields = { "InvoiceDate", "billno", "Invoices", "Payments", "OutstandingSalesInvoice", "RunningBal" };

        /// <summary>Adds StatementDate, TotalOutstandingInvoice and AgedOverdue (and StatementStartDate for report 1002).</summary>
        public void AddDebtorStatementReportBasicVirtualColumns(ref DataTable mergeData, int reportId)
        {
            AddColumn(mergeData, "StatementDate", typeof(DateTime));
            AddColumn(mergeData, "TotalOutstandingInvoice", typeof(decimal));
            AddColumn(mergeData, "AgedOverdue", typeof(decimal));
            if (reportId == DebtorStatementWithStartDateReportId)
                AddColumn(mergeData, "StatementStartDate", typeof(DateTime));
        }

        /// <summary>Adds the invoice-table columns, typed like the report's column of the same field (decimal when it has none).</summary>
        public void AddDebtorStatementReportInvoiceTableVirtualColumns(DataTable mergeData, DataTable reportData)
        {
            foreach (string field in DebtorInvoiceFields)
            {
                Type type = reportData != null && reportData.Columns.Contains(field) ? reportData.Columns[field].DataType : typeof(decimal);
                for (int line = 1; line <= MaxInvoicesPerStatement; line++)
                    AddColumn(mergeData, GetDebtorInvoiceTableColName(field, line), type);
            }
        }

        /// <summary>The merge-field name of an invoice field on a line of the invoice table: the field name and the line number.</summary>
        public string GetDebtorInvoiceTableColName(string columnName, int invoiceIndex)
        {
            return columnName + invoiceIndex;
        }

        private static void AddColumn(DataTable table, string name, Type type)
        {
            if (!table.Columns.Contains(name)) table.Columns.Add(new DataColumn(name, type));
        }
    }
}
