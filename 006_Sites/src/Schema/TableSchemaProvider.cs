/*
 * Subclass of SchemaProviderBase that overrides four string properties, TableDetail,
 * TableAttribute, TableComment and TablePaid, each get-only with no setter.
 */
namespace Schema {
    public class TableSchemaProvider : SchemaProviderBase {
        private string tableName;
        private string databaseName;

        public override string TableDetail {
            get;
        }

        public override string TableAttribute {
            get;
        }

        public override string TableComment {
            get;
        }

        public override string TablePaid {
            get;
        }
    }
}
