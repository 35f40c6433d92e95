/*
 * Thin generic CRUD helpers over Dapper for Entity types. Each method takes base SQL text from
 * SqlGenerator<T>, appends a caller-supplied condition or ordering, and executes it on the given
 * connection and optional transaction. Update and DeleteById also call SyncDataHelper.Remove with
 * the table name and id after executing.
 */
using System.Data;
using Dapper;
using Mds.Core;
using Mds.Models;
using GaltaTra.Services;

namespace GaltaTra;

public static class DapperExtensions
{
    public static IEnumerable<T> GetList<T>(this IDbConnection connection, object param = null, string condition = "",
        string orderby = "", IDbTransaction transaction = null, int? commandTimeout = null) where T : Entity
    {
        // Condition and ordering are spliced in as raw text, with spaces between the parts, and
        // values belong in param: for example, condition "WHERE Name = @Name" with new { Name =
        // "x" }.
        var sql = $"{SqlGenerator<T>.GenerateQuerySql()} {condition} {orderby}";
        return connection.Query<T>(sql, param, transaction, true, commandTimeout);
    }

    public static T Get<T>(this IDbConnection connection, object param = null, string condition = "WHERE Id = @Id",
        IDbTransaction transaction = null, int? commandTimeout = null) where T : Entity
    {
        // The condition is appended with no separator between it and the generated query text.
        var sql = $"{SqlGenerator<T>.GenerateQuerySql()}{condition}";
        return connection.QueryFirstOrDefault<T>(sql, param, transaction, commandTimeout);
    }

    public static bool Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null,
        int? commandTimeout = null) where T : Entity
    {
        var sql = SqlGenerator<T>.GenerateInsertSql();
        return connection.Execute(sql, entityToInsert, transaction, commandTimeout) > 0;
    }

    public static bool Update<T>(this IDbConnection connection, T entityToUpdate, string condition = "WHERE Id = @Id",
        IDbTransaction transaction = null, int? commandTimeout = null) where T : Entity
    {
        var sql = $"{SqlGenerator<T>.GenerateUpdateSql()}{condition}";
        var rowCount = connection.Execute(sql, entityToUpdate, transaction, commandTimeout);
        // This runs whether or not any row matched, and it is keyed by the table name and the
        // entity's Id.
        SyncDataHelper.Remove(typeof(T).TableName(), entityToUpdate.Id);
        return rowCount > 0;
    }

    public static bool DeleteById<T>(this IDbConnection connection, string id, IDbTransaction transaction = null,
        int? commandTimeout = null) where T : Entity
    {
        var sql = $"{SqlGenerator<T>.GenerateDeleteSql()}WHERE Id = @Id";
        var rowCount = connection.Execute(sql, new
        {
            Id = id
        }, transaction, commandTimeout);
        SyncDataHelper.Remove(typeof(T).TableName(), id);
        return rowCount > 0;
    }
}
