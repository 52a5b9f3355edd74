// Stand-in for the Entity Framework 6 provider for PostgreSQL (not served): the jobs' command trees as SQL over Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql
{
	public class NpgsqlServices : DbProviderServices
	{
		public static readonly NpgsqlServices Instance = new NpgsqlServices();

		/// <summary>
		/// The token is fixed in this stub, whereas the real provider derives it from the server
		/// version of the connection.
		/// </summary>
		protected override string GetDbProviderManifestToken(DbConnection connection) => "15";

		protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new Manifest();

		protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
		{
			var cmd = new NpgsqlCommand();
			foreach (var p in commandTree.Parameters)
				cmd.Parameters.Add(new NpgsqlParameter(p.Key, null));
			string Sql(DbExpression e)
			{
				switch (e)
				{
					case DbProjectExpression p: return $"SELECT {string.Join(", ", ((DbNewInstanceExpression)p.Projection).Arguments.Select(Sql))} FROM ({Sql(p.Input.Expression)}) AS \"{p.Input.VariableName}\"";
					case DbFilterExpression f: return $"SELECT * FROM ({Sql(f.Input.Expression)}) AS \"{f.Input.VariableName}\" WHERE {Sql(f.Predicate)}";
					case DbLimitExpression l: return $"{Sql(l.Argument)} LIMIT {Sql(l.Limit)}";
					case DbScanExpression s: return $"SELECT * FROM \"{s.Target.Name}\"";
					case DbComparisonExpression c when c.ExpressionKind == DbExpressionKind.Equals: return $"{Sql(c.Left)} = {Sql(c.Right)}";
					case DbPropertyExpression p: return $"{Sql(p.Instance)}.\"{p.Property.Name}\"";
					case DbVariableReferenceExpression v: return $"\"{v.VariableName}\"";
					case DbParameterReferenceExpression r: return "@" + r.ParameterName;
					case DbConstantExpression k: return "@" + cmd.Parameters.AddWithValue("c" + cmd.Parameters.Count, k.Value).ParameterName;
					case DbNullExpression _: return "NULL";
				}
				// Other expression kinds throw in this stub, while the real provider also
				// translates joins, sorting and aggregates.
				throw new NotSupportedException(e.ExpressionKind.ToString());
			}
			if (commandTree is DbQueryCommandTree q)
				cmd.CommandText = Sql(q.Query);
			else if (commandTree is DbInsertCommandTree i && i.Returning == null)
			{
				var set = i.SetClauses.Cast<DbSetClause>();
				cmd.CommandText = $"INSERT INTO \"{((DbScanExpression)i.Target.Expression).Target.Name}\" ({string.Join(", ", set.Select(c => $"\"{((DbPropertyExpression)c.Property).Property.Name}\""))}) VALUES ({string.Join(", ", set.Select(c => Sql(c.Value)))})";
			}
			else
				throw new NotSupportedException(commandTree.CommandTreeKind.ToString());
			return CreateCommandDefinition(cmd);
		}

		class Manifest : DbXmlEnabledProviderManifest
		{
			public Manifest() : base(XmlReader.Create(new StringReader("<ProviderManifest Namespace='PG' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types><Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength Constant='true' DefaultValue='1073741823'/><Unicode Constant='true' DefaultValue='true'/><FixedLength Constant='true' DefaultValue='false'/></FacetDescriptions></Type></Types></ProviderManifest>"))) { }

			/// <summary>
			/// Every store type maps to an unbounded Unicode string here, while the real provider's
			/// manifest covers PostgreSQL's numeric, date, boolean and other types.
			/// </summary>
			public override TypeUsage GetEdmType(TypeUsage storeType) => TypeUsage.CreateStringTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), true, false);

			public override TypeUsage GetStoreType(TypeUsage edmType) => TypeUsage.CreateDefaultTypeUsage(GetStoreTypes()[0]);

			protected override XmlReader GetDbInformation(string informationType) => throw new NotSupportedException(informationType);
		}
	}
}
