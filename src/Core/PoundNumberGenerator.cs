/*
 * Creates weighing numbers from the day's date plus a three-digit counter, and reprint numbers
 * that carry a counting prefix.
 */
using System;
using Dapper;
using Microsoft.Data.Sqlite;

namespace GaltaTra.Core;

public static class PoundNumberGenerator
{
    public static string Generate(DateTime finishTime)
    {
        string sql = @"SELECT SUBSTR(No, -3) FROM Weighing 
                    WHERE No LIKE @Pattern ORDER BY SUBSTR(No, -3) DESC LIMIT 1";
        using (var cnn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD"))
        {
            // With no match the default is 0, so the first number of a day ends in 001; a highest
            // suffix of 041 gives 042.
            int max = cnn.QueryFirstOrDefault<int>(sql, new { Pattern = $"%{finishTime:yyyyMMdd}%" });
            return $"{finishTime:yyyyMMdd}{max + 1:000}";
        }
    }

    public static string GenerateRePrint(string originNo)
    {
        // A first reprint adds "1_"; "5_X" becomes "6_X".
        if (!originNo.Contains("_"))
        {
            return "1_" + originNo;
        }

        string[] split = originNo.Split('_');
        string no = $"{int.Parse(split[0]) + 1}_{split[1]}";
        return no;
    }
}
