/*
 * Loads log records whose LogTime falls inside the picked range from a SQLite database, sorted by
 * time, into the grid. It loads once on construction and again on each query click.
 */
using Dapper;

using System;
using System.Linq;
using System.Windows.Forms;
using Mds.Models;
using Mds.Core;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace GaltaTra.Report;

public partial class FrmLogInfo : Form
{
    public FrmLogInfo()
    {
        InitializeComponent();
        // Only the designer's columns are shown, filled from LogInfo through their
        // DataPropertyName.
        gridMain.AutoGenerateColumns = false;
        timeStart.Value = DateTime.Today;
        // This ends the range at 23:59:59 today, so the inclusive BETWEEN covers the whole day.
        timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        BindSource();
        btnQuery.Click += (sender, e) =>
        {
            BindSource();
        };
    }

    private void BindSource()
    {
        var builder = new SqlBuilder();
        builder.Where("LogTime BETWEEN @StartTime AND @EndTime", new
        {
            StartTime = timeStart.Value,
            EndTime = timeEnd.Value
        });
        builder.OrderBy("LogTime");
        // SqlBuilder replaces the where and orderby placeholders with the clauses added above.
        var template = builder.AddTemplate(SqlGenerator<LogInfo>.GenerateQuerySql() + " /**where**/ /**orderby**/");

        using (var conn = new SqliteConnection("Data Source=mds.db;Password=<database-password>"))
        {
            var list = conn.Query<LogInfo>(template.RawSql, template.Parameters).ToList();
            gridMain.DataSource = list;
            // Index 2 is the log content column.
            gridMain.AutoResizeColumn(2);
        }
    }
}
