/*
 * Seeds the Parts table with two top-level parts and, under each, its layers in a fixed order. Up
 * writes each parent row first and then its children, which point back to it through the parent's
 * new Id. Down removes the children before their parents, matching parents by Name and a NULL
 * Parent. As migration 2 it runs once per database, inside the transaction the migrator opens for
 * it.
 */
using Migrator;

namespace GaltaTra.Migrations
{
    /// <summary>
    /// The parts that the section dialogs list: 水稳层 and 沥青层, each with its layers as enabled
    /// children in order. A database made before this version gets them too.
    /// </summary>
    [Migration(2)]
    public class AddParts : Migration
    {
        /// <summary>
        /// Array order sets OrderNum: 水稳层 gets 1 and 沥青层 gets 2, and among 沥青层's layers 下面层, 中面层
        /// and 上面层 get 1, 2 and 3.
        /// </summary>
        private static readonly (string Name, string[] Layers)[] Parents =
        {
            ("水稳层", new[] { "底基层", "基层" }),
            ("沥青层", new[] { "下面层", "中面层", "上面层" })
        };

        public override void Up()
        {
            // One statement serves both levels; parent rows leave Parent unset, and Down finds
            // them again only through Parent IS NULL.
            const string sql = "INSERT INTO Parts (Id, PartType, Name, Parent, OrderNum, Enabled, Depth, FullName) " +
                               "VALUES (@Id, @PartType, @Name, @Parent, @OrderNum, @Enabled, @Depth, @FullName)";
            for (var i = 0; i < Parents.Length; i++)
            {
                var parent = new Parts
                {
                    Id = Guid.NewGuid().ToString(), PartType = "分部工程", Name = Parents[i].Name,
                    OrderNum = i + 1, Enabled = true, Depth = 1, FullName = Parents[i].Name
                };
                // The parent's Id is made in memory, but its row is written before any child row
                // that refers to it.
                Database.Execute(sql, parent);
                for (var j = 0; j < Parents[i].Layers.Length; j++)
                {
                    // FullName joins parent and layer with a slash, for example "沥青层/中面层".
                    var layer = Parents[i].Layers[j];
                    Database.Execute(sql, new Parts
                    {
                        Id = Guid.NewGuid().ToString(), PartType = "分项工程", Name = layer, Parent = parent.Id,
                        OrderNum = j + 1, Enabled = true, Depth = 2, FullName = parent.Name + "/" + layer
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (var parent in Parents)
            {
                // Children go first, because the subquery finds their parent only while the parent
                // row still exists.
                Database.Execute("DELETE FROM Parts WHERE Parent IN (SELECT Id FROM Parts WHERE Name = @Name AND Parent IS NULL)", new { parent.Name });
                Database.Execute("DELETE FROM Parts WHERE Name = @Name AND Parent IS NULL", new { parent.Name });
            }
        }
    }
}
