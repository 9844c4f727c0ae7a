/*
 * Matches TableSchemaProvider member for member: the same two private name fields and the same
 * four get-only string overrides from SchemaProviderBase.
 */
namespace Schema {
    public class ViewSchemaProvider : SchemaProviderBase {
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
