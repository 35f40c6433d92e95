/*
 * Extension methods on EPPlus worksheets that write bold header cells, fill data rows by running
 * one selector per column over each item, and look up a column by its letter name. The header
 * overloads chain together: the texts-only form targets row 1, the row form gives text i column i
 * + 1, and the cell form writes the value and sets bold. Both data overloads put item i in row
 * startRowIndex + i and the result of selector j in column j + 1.
 */
using GaltaTra.Core;
using OfficeOpenXml;
using System.Data;
using System.Text.RegularExpressions;

namespace GaltaTra.Report
{
    public static class EpPlusExtends
    {
        /// <summary>
        /// 第一行添加表头
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="headerTexts"></param>
        public static void AddHeader(this ExcelWorksheet sheet, params string[] headerTexts)
        {
            AddHeader(sheet, 1, headerTexts);
        }

        /// <summary>
        /// 指定行添加表头
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <param name="headerTexts"></param>
        public static void AddHeader(this ExcelWorksheet sheet, int rowIndex, params string[] headerTexts)
        {
            // A null or empty text list writes nothing, so the row keeps whatever it held.
            if (headerTexts == null || headerTexts.Length == 0)
                return;

            for (int i = 0; i < headerTexts.Length; i++)
                AddHeader(sheet, rowIndex, i + 1, headerTexts[i]);
        }

        /// <summary>
        /// 指定行和列添加表头
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="headerText"></param>
        public static void AddHeader(this ExcelWorksheet sheet, int rowIndex, int columnIndex, string headerText)
        {
            sheet.Cells[rowIndex, columnIndex].Value = headerText;
            sheet.Cells[rowIndex, columnIndex].Style.Font.Bold = true;
        }

        /// <summary>
        /// 数据行
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="items"></param>
        /// <param name="propertySelectors"></param>
        public static void AddObjects(this ExcelWorksheet sheet, int startRowIndex, DataRowCollection items, params Func<DataRow, object>[] propertySelectors)
        {
            // If either the rows or the selectors are null or empty, nothing is written.
            if (items == null || items.Count == 0 || propertySelectors == null || propertySelectors.Length == 0)
                return;
            for (int i = 0; i < items.Count; i++)
            {
                for (int j = 0; j < propertySelectors.Length; j++)
                {
                    sheet.Cells[i + startRowIndex, j + 1].Value = propertySelectors[j].Invoke(items[i]);
                }
            }
        }

        /// <summary>
        /// 强类型
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="items"></param>
        /// <param name="propertySelectors"></param>
        public static void AddObjects<T>(this ExcelWorksheet sheet, int startRowIndex, IList<T> items, params Func<T, object>[] propertySelectors)
        {
            if (items.IsNullOrEmpty() || propertySelectors.IsNullOrEmpty())
                return;
            for (int i = 0; i < items.Count; i++)
            {
                for (int j = 0; j < propertySelectors.Length; j++)
                {
                    // Example: startRowIndex 2, the third item (i = 2) and the second selector (j
                    // = 1) land in row 4, column 2.
                    sheet.Cells[i + startRowIndex, j + 1].Value = propertySelectors[j].Invoke(items[i]);
                }
            }
        }

        /// <summary>
        /// 列: A-ZZ
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static ExcelColumn Column(this ExcelWorksheet sheet, string columnName)
        {
            // The pattern is not anchored, so this check passes whenever the upper-cased name
            // contains at least one letter A–Z.
            if (!Regex.IsMatch(columnName.ToUpper(), "[A-Z]+"))
                throw new Exception("invalid parameter");
            int columnNumber = 0;
            char[] letters = columnName.ToUpper().ToCharArray();
            // Reads the letters as base 26 with A = 1 ('A' is 65): "AB" gives 1 × 26 + 2 × 1 = 28.
            for (int i = 0; i < letters.Length; i++)
                columnNumber += (letters[i] - 65 + 1) * (int)(Math.Pow(26, letters.Length - i - 1));
            return sheet.Column(columnNumber);
        }
    }
}
