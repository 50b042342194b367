#pragma warning disable 1591

namespace ValdaTor.dbtaxDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class eti_form_itemTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SQLite.SQLiteDataAdapter _adapter;
        
        private global::System.Data.SQLite.SQLiteConnection _connection;
        
        private global::System.Data.SQLite.SQLiteTransaction _transaction;
        
        private global::System.Data.SQLite.SQLiteCommand[] _commandCollection;

		private bool _clearBeforeFill;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		public eti_form_itemTableAdapter() {
			this.ClearBeforeFill = true;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		protected internal global::System.Data.SQLite.SQLiteDataAdapter Adapter {
			get {
				if ((this._adapter == null)) {
					this.InitAdapter();
				}
				return this._adapter;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		internal global::System.Data.SQLite.SQLiteConnection Connection {
			get {
				if ((this._connection == null)) {
					this.InitConnection();
				}
				return this._connection;
			}
			set {
				this._connection = value;
				if ((this.Adapter.InsertCommand != null)) {
					this.Adapter.InsertCommand.Connection = value;
				}
				if ((this.Adapter.DeleteCommand != null)) {
					this.Adapter.DeleteCommand.Connection = value;
				}
				if ((this.Adapter.UpdateCommand != null)) {
					this.Adapter.UpdateCommand.Connection = value;
				}
				for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
					if ((this.CommandCollection[i] != null)) {
						((global::System.Data.SQLite.SQLiteCommand)(this.CommandCollection[i])).Connection = value;
					}
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		internal global::System.Data.SQLite.SQLiteTransaction Transaction {
			get {
				return this._transaction;
			}
			set {
				this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
				}
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		protected global::System.Data.SQLite.SQLiteCommand[] CommandCollection {
			get {
				if ((this._commandCollection == null)) {
					this.InitCommandCollection();
				}
				return this._commandCollection;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		public bool ClearBeforeFill {
			get {
				return this._clearBeforeFill;
			}
			set {
				this._clearBeforeFill = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitAdapter() {
			this._adapter = new global::System.Data.SQLite.SQLiteDataAdapter();
			global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "eti_form_item";
			tableMapping.ColumnMappings.Add("item_id", "item_id");
			tableMapping.ColumnMappings.Add("item_number", "item_number");
			tableMapping.ColumnMappings.Add("form_id", "form_id");
			tableMapping.ColumnMappings.Add("item_desc", "item_desc");
			tableMapping.ColumnMappings.Add("desc_form_col", "desc_form_col");
			tableMapping.ColumnMappings.Add("desc_form_row", "desc_form_row");
			tableMapping.ColumnMappings.Add("desc_form_sub_col", "desc_form_sub_col");
			tableMapping.ColumnMappings.Add("desc_form_sub_header", "desc_form_sub_header");
           tableMapping.ColumnMappings.Add("item_data_type", "item_data_type");
           tableMapping.ColumnMappings.Add("value_flag", "value_flag");
           tableMapping.ColumnMappings.Add("value_form_col", "value_form_col");
           tableMapping.ColumnMappings.Add("value_form_row", "value_form_row");
           tableMapping.ColumnMappings.Add("input_flag", "input_flag");
           tableMapping.ColumnMappings.Add("equation_falg", "equation_falg");
           this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [main].[sqlite_default_schema].[eti_form_item] WHERE (([item_id] = @Original_item_id) AND ([item_number] = @Original_item_number) AND ([form_id] = @Original_form_id) AND ([item_desc] = @Original_item_desc) AND ([desc_form_col] = @Original_desc_form_col) AND ([desc_form_row] = @Original_desc_form_row) AND ((@IsNull_desc_form_sub_col = 1 AND [desc_form_sub_col] IS NULL) OR ([desc_form_sub_col] = @Original_desc_form_sub_col)) AND ((@IsNull_desc_form_sub_header = 1 AND [desc_form_sub_header] IS NULL) OR ([desc_form_sub_header] = @Original_desc_form_sub_header)) AND ([item_data_type] = @Original_item_data_type) AND ([value_flag] = @Original_value_flag) AND ([value_form_col] = @Original_value_form_col) AND ([value_form_row] = @Original_value_form_row) AND ([input_flag] = @Original_input_flag) AND ([equation_falg] = @Original_equation_falg))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_id", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_number", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_number", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_form_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "form_id", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_desc", global::System.Data.DbType.AnsiStringFixedLength, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_desc", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_row", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@IsNull_desc_form_sub_col", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Original, true, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_sub_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@IsNull_desc_form_sub_header", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Original, true, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_sub_header", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_data_type", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_data_type", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_flag", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_row", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_input_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "input_flag", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.DeleteCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_equation_falg", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "equation_falg", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.InsertCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = @"INSERT INTO [main].[sqlite_default_schema].[eti_form_item] ([item_id], [item_number], [form_id], [item_desc], [desc_form_col], [desc_form_row], [desc_form_sub_col], [desc_form_sub_header], [item_data_type], [value_flag], [value_form_col], [value_form_row], [input_flag], [equation_falg]) VALUES (@item_id, @item_number, @form_id, @item_desc, @desc_form_col, @desc_form_row, @desc_form_sub_col, @desc_form_sub_header, @item_data_type, @value_flag, @value_form_col, @value_form_row, @input_flag, @equation_falg)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_id", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_number", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_number", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@form_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "form_id", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_desc", global::System.Data.DbType.AnsiStringFixedLength, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_desc", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_row", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_sub_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_sub_header", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_data_type", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_data_type", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_flag", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_row", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@input_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "input_flag", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.InsertCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@equation_falg", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "equation_falg", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE [main].[sqlite_default_schema].[eti_form_item] SET [item_id] = @item_id, [item_number] = @item_number, [form_id] = @form_id, [item_desc] = @item_desc, [desc_form_col] = @desc_form_col, [desc_form_row] = @desc_form_row, [desc_form_sub_col] = @desc_form_sub_col, [desc_form_sub_header] = @desc_form_sub_header, [item_data_type] = @item_data_type, [value_flag] = @value_flag, [value_form_col] = @value_form_col, [value_form_row] = @value_form_row, [input_flag] = @input_flag, [equation_falg] = @equation_falg WHERE (([item_id] = @Original_item_id) AND ([item_number] = @Original_item_number) AND ([form_id] = @Original_form_id) AND ([item_desc] = @Original_item_desc) AND ([desc_form_col] = @Original_desc_form_col) AND ([desc_form_row] = @Original_desc_form_row) AND ((@IsNull_desc_form_sub_col = 1 AND [desc_form_sub_col] IS NULL) OR ([desc_form_sub_col] = @Original_desc_form_sub_col)) AND ((@IsNull_desc_form_sub_header = 1 AND [desc_form_sub_header] IS NULL) OR ([desc_form_sub_header] = @Original_desc_form_sub_header)) AND ([item_data_type] = @Original_item_data_type) AND ([value_flag] = @Original_value_flag) AND ([value_form_col] = @Original_value_form_col) AND ([value_form_row] = @Original_value_form_row) AND ([input_flag] = @Original_input_flag) AND ([equation_falg] = @Original_equation_falg))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_id", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_number", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_number", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@form_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "form_id", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_desc", global::System.Data.DbType.AnsiStringFixedLength, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_desc", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_row", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_sub_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@desc_form_sub_header", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@item_data_type", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_data_type", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_flag", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_col", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@value_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_row", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@input_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "input_flag", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@equation_falg", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "equation_falg", global::System.Data.DataRowVersion.Current, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_id", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_number", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_number", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_form_id", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "form_id", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_desc", global::System.Data.DbType.AnsiStringFixedLength, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_desc", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_row", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@IsNull_desc_form_sub_col", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Original, true, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_sub_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@IsNull_desc_form_sub_header", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Original, true, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_desc_form_sub_header", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "desc_form_sub_header", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_item_data_type", global::System.Data.DbType.AnsiString, 0, global::System.Data.ParameterDirection.Input, 0, 0, "item_data_type", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_flag", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_form_col", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_col", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_value_form_row", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, 0, 0, "value_form_row", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_input_flag", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "input_flag", global::System.Data.DataRowVersion.Original, false, null))));
            this._adapter.UpdateCommand.Parameters.Add(((global::System.Data.SQLite.SQLiteParameter)(new global::System.Data.SQLite.SQLiteParameter("@Original_equation_falg", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "equation_falg", global::System.Data.DataRowVersion.Original, false, null))));
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitConnection() {
            this._connection = new global::System.Data.SQLite.SQLiteConnection();
            this._connection.ConnectionString = global::ValdaTor.Properties.Settings.Default.dbtaxConnectionString;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitCommandCollection() {
			this._commandCollection = new global::System.Data.SQLite.SQLiteCommand[2];
			this._commandCollection[0] = new global::System.Data.SQLite.SQLiteCommand();
			this._commandCollection[0].Connection = this.Connection;
			this._commandCollection[0].CommandText = @"SELECT [item_id], [item_number], [form_id], [item_desc], [desc_form_col], [desc_form_row], [desc_form_sub_col], [desc_form_sub_header], [item_data_type], [value_flag], [value_form_col], [value_form_row], [input_flag], [equation_falg] FROM [eti_form_item]";
			this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SQLite.SQLiteCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT   item_id, item_number, form_id, item_desc, desc_form_col, desc_form_row, desc_form_sub_col, \r\n                desc_form_sub_header, item_data_type, value_flag, value_form_col, value_form_row, input_flag, equation_falg\r\nFROM      eti_form_item\r\nWHERE   form_id= @formID";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            global::System.Data.SQLite.SQLiteParameter formIdParameter = new global::System.Data.SQLite.SQLiteParameter("@formID", global::System.Data.DbType.Int64);
            formIdParameter.Size = 8;
            formIdParameter.SourceColumn = "form_id";
            this._commandCollection[1].Parameters.Add(formIdParameter);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
		public virtual int Fill(dbtaxDataSet.eti_form_itemDataTable dataTable) {
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if ((this.ClearBeforeFill == true)) {
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
		public virtual dbtaxDataSet.eti_form_itemDataTable GetData() {
			this.Adapter.SelectCommand = this.CommandCollection[0];
			dbtaxDataSet.eti_form_itemDataTable dataTable = new dbtaxDataSet.eti_form_itemDataTable();
			this.Adapter.Fill(dataTable);
			return dataTable;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBy(dbtaxDataSet.eti_form_itemDataTable dataTable, long formID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((long)(formID));
            if ((this.ClearBeforeFill == true)) {
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual dbtaxDataSet.eti_form_itemDataTable GetDataBy(long formID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((long)(formID));
            dbtaxDataSet.eti_form_itemDataTable dataTable = new dbtaxDataSet.eti_form_itemDataTable();
			this.Adapter.Fill(dataTable);
			return dataTable;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		public virtual int Update(dbtaxDataSet.eti_form_itemDataTable dataTable) {
			return this.Adapter.Update(dataTable);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		public virtual int Update(dbtaxDataSet dataSet) {
			return this.Adapter.Update(dataSet, "eti_form_item");
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		public virtual int Update(global::System.Data.DataRow dataRow) {
			return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		public virtual int Update(global::System.Data.DataRow[] dataRows) {
			return this.Adapter.Update(dataRows);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long Original_item_id, string Original_item_number, long Original_form_id, string Original_item_desc, long Original_desc_form_col, long Original_desc_form_row, global::System.Nullable<long> Original_desc_form_sub_col, string Original_desc_form_sub_header, string Original_item_data_type, bool Original_value_flag, long Original_value_form_col, long Original_value_form_row, bool Original_input_flag, bool Original_equation_falg) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(Original_item_id));
            if ((Original_item_number == null)) {
				throw new global::System.ArgumentNullException("Original_item_number");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_item_number));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((long)(Original_form_id));
            if ((Original_item_desc == null)) {
				throw new global::System.ArgumentNullException("Original_item_desc");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_item_desc));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((long)(Original_desc_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((long)(Original_desc_form_row));
            if ((Original_desc_form_sub_col.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((long)(Original_desc_form_sub_col.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((Original_desc_form_sub_header == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_desc_form_sub_header));
            }
            if ((Original_item_data_type == null)) {
				throw new global::System.ArgumentNullException("Original_item_data_type");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((string)(Original_item_data_type));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((bool)(Original_value_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((long)(Original_value_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((long)(Original_value_form_row));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((bool)(Original_input_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((bool)(Original_equation_falg));
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
			}
			int returnValue;
			try {
				 returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long item_id, string item_number, long form_id, string item_desc, long desc_form_col, long desc_form_row, global::System.Nullable<long> desc_form_sub_col, string desc_form_sub_header, string item_data_type, bool value_flag, long value_form_col, long value_form_row, bool input_flag, bool equation_falg) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(item_id));
            if ((item_number == null)) {
			throw new global::System.ArgumentNullException("item_number");
            }
            else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(item_number));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((long)(form_id));
            if ((item_desc == null)) {
			throw new global::System.ArgumentNullException("item_desc");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(item_desc));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((long)(desc_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((long)(desc_form_row));
            if ((desc_form_sub_col.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((long)(desc_form_sub_col.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((desc_form_sub_header == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(desc_form_sub_header));
            }
            if ((item_data_type == null)) {
			throw new global::System.ArgumentNullException("item_data_type");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(item_data_type));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((bool)(value_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((long)(value_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((long)(value_form_row));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((bool)(input_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((bool)(equation_falg));
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
			}
			int returnValue;
			try {
				 returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long item_id, string item_number, long form_id, string item_desc, long desc_form_col, long desc_form_row, global::System.Nullable<long> desc_form_sub_col, string desc_form_sub_header, string item_data_type, bool value_flag, long value_form_col, long value_form_row, bool input_flag, bool equation_falg, long Original_item_id, string Original_item_number, long Original_form_id, string Original_item_desc, long Original_desc_form_col, long Original_desc_form_row, global::System.Nullable<long> Original_desc_form_sub_col, string Original_desc_form_sub_header, string Original_item_data_type, bool Original_value_flag, long Original_value_form_col, long Original_value_form_row, bool Original_input_flag, bool Original_equation_falg) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(item_id));
            if ((item_number == null)) {
			throw new global::System.ArgumentNullException("item_number");
            }
            else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(item_number));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((long)(form_id));
            if ((item_desc == null)) {
			throw new global::System.ArgumentNullException("item_desc");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(item_desc));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((long)(desc_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((long)(desc_form_row));
            if ((desc_form_sub_col.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((long)(desc_form_sub_col.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((desc_form_sub_header == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(desc_form_sub_header));
            }
            if ((item_data_type == null)) {
			throw new global::System.ArgumentNullException("item_data_type");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(item_data_type));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((bool)(value_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((long)(value_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((long)(value_form_row));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((bool)(input_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((bool)(equation_falg));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((long)(Original_item_id));
            if ((Original_item_number == null)) {
				throw new global::System.ArgumentNullException("Original_item_number");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Original_item_number));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((long)(Original_form_id));
            if ((Original_item_desc == null)) {
				throw new global::System.ArgumentNullException("Original_item_desc");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((string)(Original_item_desc));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((long)(Original_desc_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((long)(Original_desc_form_row));
            if ((Original_desc_form_sub_col.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((long)(Original_desc_form_sub_col.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            if ((Original_desc_form_sub_header == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((string)(Original_desc_form_sub_header));
            }
            if ((Original_item_data_type == null)) {
				throw new global::System.ArgumentNullException("Original_item_data_type");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((string)(Original_item_data_type));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((bool)(Original_value_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((long)(Original_value_form_col));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((long)(Original_value_form_row));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((bool)(Original_input_flag));
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((bool)(Original_equation_falg));
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
			if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
			}
			int returnValue;
			try {
				 returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string item_number, long form_id, string item_desc, long desc_form_col, long desc_form_row, global::System.Nullable<long> desc_form_sub_col, string desc_form_sub_header, string item_data_type, bool value_flag, long value_form_col, long value_form_row, bool input_flag, bool equation_falg, long Original_item_id, string Original_item_number, long Original_form_id, string Original_item_desc, long Original_desc_form_col, long Original_desc_form_row, global::System.Nullable<long> Original_desc_form_sub_col, string Original_desc_form_sub_header, string Original_item_data_type, bool Original_value_flag, long Original_value_form_col, long Original_value_form_row, bool Original_input_flag, bool Original_equation_falg) {
            return this.Update(Original_item_id, item_number, form_id, item_desc, desc_form_col, desc_form_row, desc_form_sub_col, desc_form_sub_header, item_data_type, value_flag, value_form_col, value_form_row, input_flag, equation_falg, Original_item_id, Original_item_number, Original_form_id, Original_item_desc, Original_desc_form_col, Original_desc_form_row, Original_desc_form_sub_col, Original_desc_form_sub_header, Original_item_data_type, Original_value_flag, Original_value_form_col, Original_value_form_row, Original_input_flag, Original_equation_falg);
        }
    }
}

#pragma warning restore 1591
