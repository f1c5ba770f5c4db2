#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Rec_Job_Description_Listing : FrmBase2Listing
    {
        public Hr_Rec_Job_Description_Manager mHr_Rec_Job_Description_Manager;

        #region || *** General ***

        public FrmHr_Rec_Job_Description_Listing()
        {
            InitializeComponent();
        }

        public FrmHr_Rec_Job_Description_Listing(GARRERIAMain ftsmain, Hr_Rec_Job_Description_Manager mHr_Rec_Job_Description_Manager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, mHr_Rec_Job_Description_Manager, tran_class, tran_id, Dialog)
        {
            InitializeComponent();

            TableName = Hr_Rec_Job_Description.TABLE_NAME;

            //Se valida si el código de la pantalla fue invocado por un menú o por otra pantalla
            if (tran_id != null)
            {
                // A blank Tran_Id means the screen was opened from the menu. The table name is
                // then removed from the upper-cased form name.
                if (tran_id.Trim().Equals(string.Empty))
                {
                    //En este punto es porque la pantalla fue invocada del menú
                    Name = Name.ToUpper().Replace(Hr_Rec_Job_Description.TABLE_NAME.ToUpper(), "");
                }
            }

            //Se carga la información
            LoadData();
            // LoadData runs before LoadFields and BindGrid, because BindGrid needs both the
            // DataSet and the field list to build its columns.
            LoadFields();
            //Se cargan los datos.
            BindGrid();

            //Se configura la rejilla
            ConfigGrid();

            //Se carga el layout
            LoadLayout();

            //***** En esta parte se puede agregar el código de acciones de la pantalla *****
            InitCustomActions();
        }
        #endregion

        #region || *** Opciones de pantalla ***

        /// <summary>
        /// Método que carga las opciones de la pantalla de acuerdo a la transacción y los permisos del usuario
        /// </summary>
        /// <param name="ftsmain"> </param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            //Luego de realizar las configuraciones se valida si se debe cargar el layout para configurar las opciones válidas
            //de la pantalla. Este layout indica que se debe mostrar o no los botones de la barra de herramientas de la página.
            base.LoadLayout(ftsmain);

            //Si la transacción tiene como Tran_Id vacío se deduce que es porque esta pantalla es de tipo catálogo y por lo tanto la tabla que la soporta es de menú,
            //además si se supone que el tipo de layout(Me.Mode) tiene como valor = 0 quiere decir que las pantalla fue llamada de un nodo FORM y no como un FORM mismo
            if (Tran_Id.Trim() == string.Empty || Mode == FindMode.LIST || Mode == FindMode.FIND)
            {
                //Indica que la pantalla es de tipo catálogo y por lo tanto se permite mostrar el botón nuevo y se ocultan los otros
                toolbar.NewVisible = BarItemVisibility.Always;
            }
            else
            {

                // When the screen is opened for a specific transaction, both New and Edit are
                // hidden.
                toolbar.NewVisible = BarItemVisibility.Never;
                toolbar.EditVisible = BarItemVisibility.Never;
            }

            // The filter panel is hidden only in DetailView mode.
            groupControl.Visible = !(Mode == FindMode.FIND);
        }


        /// <summary>
        /// Método que carga los campos que maneja la tabla.
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch each time, so calling this again does not duplicate
            // fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.REVISION_NUMBER, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.APPROVED_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.APPROVED_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.RECRUITER_ANNOTATIONS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.TASKS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.REGULATION_COMMENTS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.GENERAL_OBSERVATIONS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.START_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.END_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.ACTIVE, DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.CHANGE_USER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.CHANGE_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Rec_Job_Description.CHANGE_HOST, DbType.String, true));

        }

        /// <summary>
        /// Método que carga la rejilla de datos.
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built over the DataSet and DataTable, so LoadData must already have run.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetNumberColumn(GetFieldInfo(Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID), 0);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.CODE), false, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.NAME), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.REVISION_NUMBER), true, true);
            grid.SetDateColumn(GetFieldInfo(Hr_Rec_Job_Description.APPROVED_DATE), "d");
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.APPROVED_BY), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.RECRUITER_ANNOTATIONS), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.TASKS), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.REGULATION_COMMENTS), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.GENERAL_OBSERVATIONS), true, true);
            grid.SetDateColumn(GetFieldInfo(Hr_Rec_Job_Description.START_DATE), "d");
            grid.SetDateColumn(GetFieldInfo(Hr_Rec_Job_Description.END_DATE), "d");
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.ACTIVE), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.CHANGE_USER), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.CHANGE_DATE), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.CHANGE_HOST), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.CODE_JOB_POSITION), true, true);
            grid.SetTextColumn(GetFieldInfo(Hr_Rec_Job_Description.DESCRIPTION_JOB_POSITION), true, true);


            // Binding happens after every column is configured.
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }
        #endregion

        #region || *** Funciones de la forma ***

        /// <summary>
        /// Método que carga la información de la transacción es decir, la tabla o tablas de la aplicación.
        /// </summary>
        public override void LoadData()
        {
            //Se valida si el DataSet ya se encuentra creado, si eso es así, se limpia, de lo contrario se crea
            if (DataSet == null)
            {
                DataSet = new DataSet();
            }
            else
            {
                // When the DataSet already exists, it is expected to hold TableName, since
                // Tables[...] returns null for a missing table and Clear would then throw.
                DataSet.Tables[TableName].Clear();
            }

            // The reference is cleared as well, because it may point to a table other than the one
            // held in the DataSet.
            if (DataTable != null)
                DataTable.Clear();

            //Se carga la consulta que debe ejecutarse.              
            SqlQuery = GARRERIAMain.QueryManager.GetDataWithFilter(Hr_Rec_Job_Description.TABLE_NAME, TableName, "CHANGE_DATE DESC");

            //Se carga el DataSet con la tabla cabecera para que asocie la consulta que se ejecutará        
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);

            //Se obtiene la tabla en memoria.
            DataTable = DataSet.Tables[TableName];

            //Se adiciona en el DataSet local la tabla del diccionario de datos
            if (DataSet.Tables.IndexOf(Ds27_Data.ADS_DATA_DIC_TABLE_NAME) < 0)
            {
                //Se buscan los campos por medio del FieldManager con el nombre de la tabla y se cargan sus respectivos campos
                DataTable dataDictionary = GARRERIAMain.TableManager.GetDataDictionary(DataSet, Ds27_Data.ADS_DATA_DIC_TABLE_NAME, FieldCollection, _FindMode);
            }

            //Se adiciona en el DataSet local la tabla del diccionario de campos.
            if (DataSet.Tables.IndexOf(Ds28_Fie.ADS_FIELD_DIC_TABLE_NAME) < 0)
            {
                //Se buscan los campos por medio del FieldManager con el nombre de la tabla y se cargan sus respectivos campos
                DataTable fieldDictionary = GARRERIAMain.TableManager.GetFieldDictionary(DataSet, Ds28_Fie.ADS_FIELD_DIC_TABLE_NAME, "ADS_DATA_DIC", FieldCollection, _FindMode);
            }
        }

        private void InitCustomActions()
        {
        }
        #endregion

        #region || *** Eventos de la página ***

        #region || *** Suscripción global ***

        #endregion

        #region || *** Acciones de objetos ***

        #endregion

        #region || *** Acciones de la barra de herramientas ***

        /// <summary>
        /// The matching row is remembered in currentRow before the detail form opens.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            foreach (DataRow row in DataSet.Tables[TableName].Rows)
            {
                // Both sides are compared as strings, so the match does not depend on whether the
                // key arrives boxed as a Guid or as text. If no row matches, currentRow keeps its
                // previous value.
                if (key.ToString().Equals(row[Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID].ToString()))
                {
                    currentRow = row;
                    break;
                }
            }

            // The key must be a boxed Guid. Any other type throws here before the detail form
            // opens.
            FrmHr_Rec_Job_Description frm =
                new FrmHr_Rec_Job_Description(GARRERIAMain, Hr_Rec_Job_Description.TABLE_NAME, (Guid)key)
                {
                    MdiParent = null
                };

            // The detail form reports saves through RefreshList, which updates the grid rows while
            // the dialog is still open.
            frm.RefreshList += RefreshList;
            // The record is loaded into the form before it is shown modally.
            frm.UpdateInfo();

            // Shows the Form
            DialogResult result = frm.ShowDialog();

            //filters the form
            Filter();
        }

        /// <summary>
        /// New records can only be created when the screen is open with an empty Tran_Id.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id.Equals(string.Empty))
            {
                FrmHr_Rec_Job_Description frm
                    = new FrmHr_Rec_Job_Description(GARRERIAMain, Hr_Rec_Job_Description.TABLE_NAME, Hr_Rec_Job_Description.TABLE_NAME)
                    {
                        MdiParent = null
                    };

                //Se asocia la función de refrescar la consulta
                frm.RefreshList += RefreshList;

                // The form is put into new-record mode before it is shown.
                frm.NewRecord();

                // Shows the Form
                DialogResult result = frm.ShowDialog();

                //Se llama método para la consulta o filtrado cuando la pantalla retorna el control
                Filter();
            }
        }


        /// <summary>
        /// Método que borrar un registro del catálogo
        /// </summary>
        /// <param name="tranid"> </param>
        /// <param name="key"> </param>
        public override void DeleteTransaction(String tranid, object key)
        {
            //Se chequea si el usuario desea borrar el registro actual
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(Am9_Message.CONFIRM_DELETE_RECORD)) == DialogResult.Yes)
            {
                // A separate manager is created for the delete, so the manager held by the screen
                // is not touched.
                Hr_Rec_Job_Description_Manager businessManager = new Hr_Rec_Job_Description_Manager(GARRERIAMain, tranid);
                // The key must be a boxed Guid, or this cast throws.
                businessManager.LoadRecordWithPrkey((Guid)key);

                // If no record is found for the key, nothing is deleted and the grid is not
                // filtered again.
                if (businessManager.ObjectList[businessManager.HeaderTable].DataTable.Rows.Count > 0)
                {
                    // Delete
                    businessManager.DeleteData();

                    // Update data in form list
                    Filter();
                }

                // The manager is disposed whether or not a record was found.
                businessManager.Dispose();
                businessManager = null;
            }
        }

        #endregion

        #region || *** Eventos ***

        /// <summary>
        /// The list is filtered again every time the window is activated, including when a modal
        /// detail form closes.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            Filter();
        }


        /// <summary>
        /// This handler is attached to the detail form's RefreshList event. Exceptions are handed
        /// to the exception manager here instead of escaping into the detail form that raised the
        /// event.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs args)
        {

            try
            {
                RefreshList(args);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex); //Propaga la excepción
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex); //Propaga la excepción
            }
        }

        /// <summary>
        /// Método que actualiza los datos en el Dataset
        /// </summary>
        /// <param name="args"> </param>
        public override void RefreshList(RefreshListEventArgs args)
        {
            //En este switch se indica el tipo de acción que se ejecutó en el forms
            switch (args.Action)
            {
                case TranActions.Delete:

                    // The row filter is built as a string, so a null PrKeyTran becomes an empty id
                    // that matches no row. Rows still in the Added state are left alone because
                    // they have no stored counterpart to remove.
                    DataView selProducts = new DataView(DataTable, String.Concat(Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID, "='", (args.PrKeyTran ?? string.Empty).ToString(), "'"), Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID, DataViewRowState.CurrentRows);

                    foreach (DataRowView xform in selProducts)
                    {
                        // If the record doesn't appears as inserted
                        if (xform.Row.RowState != DataRowState.Added)
                        {
                            //Se borra la información en la tabla si existe
                            xform.Delete();
                        }
                    }
                    // Committing turns the deletions into real removals, so the deleted rows leave
                    // the view without a reload from the database.
                    DataTable.AcceptChanges();
                    break;
                //Cuando se inserta un registro
                case TranActions.Insert:

                    //Se consulta si se retornó la actualización de algún dato
                    if (args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].DataTable.Rows.Count > 0)
                    {

                        //Se inicializa una variable que guarda la posición de la fila donde insertar los datos nuevos
                        int indexadd = 0;

                        // Only the first header row supplies the id. Every row added below gets
                        // this same id.
                        DataRow xFormRow = args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].DataTable.Rows[0];

                        //Se valida si la fila fue borrada por algún motivo, si entonces fue borrada no se hace nada
                        if (xFormRow.RowState != DataRowState.Deleted)
                        {
                            //Se obtiene tipo de dato Guid de la fila
                            Guid v_id = ((Guid)xFormRow[args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].IdField]);
                            // For example, REC_JOB_DESCRIPTION_ID='<guid>'. It selects any copy of
                            // the saved record already in the grid, so the copy is replaced rather
                            // than duplicated.
                            String filter = String.Concat(Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID, "='", v_id.ToString(), "'");
                            DataView selProducts2 = new DataView(DataTable, filter, Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID, DataViewRowState.CurrentRows);
                            foreach (DataRowView xform in selProducts2)
                            {
                                if (xform.Row.RowState != DataRowState.Added)
                                {
                                    // The position of the first existing copy is kept so the
                                    // refreshed row goes back in the same place. While indexadd
                                    // stays 0, the new rows are appended at the end instead.
                                    if (indexadd == 0)
                                    {
                                        indexadd = Functions.GetRowIndex(DataTable, xform.Row);
                                    }

                                    //Se borra la información en la tabla si existe
                                    xform.Delete();
                                }
                            }

                            //Se consultan los datos actualizados que se retornaron del formulario
                            foreach (DataRow item in args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].DataTable.Rows)
                            {
                                //Valida que solo agregue las filas que no están eliminadas.
                                if (item.RowState != DataRowState.Deleted)
                                {
                                    //Si la fila no esta eliminada se actualizan los datos 
                                    DataRow dr = DataTable.NewRow();

                                    //Se asigna el Id  
                                    dr[Hr_Rec_Job_Description.REC_JOB_DESCRIPTION_ID] = v_id;

                                    //Se recorren las columnas del datatable principal
                                    foreach (DataColumn column in DataTable.Columns)
                                    {
                                        //Se valida si la columna es la del código
                                        if (column.ColumnName.Trim().ToUpper().Equals(Hr_Rec_Job_Description.CODE))
                                        {
                                            //Se consulta de la fila la primera columna
                                            try
                                            {
                                                // CODE is taken from the first header row. If that
                                                // read throws, it falls back to the current row. If
                                                // both throw, the column is left unset and the row
                                                // is still added.
                                                dr[column.ColumnName] = xFormRow[column.ColumnName];
                                            }
                                            catch (Exception)
                                            {
                                                try
                                                {
                                                    dr[column.ColumnName] = item[column.ColumnName];
                                                }
                                                catch (Exception)
                                                {

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Every other column must exist in the returned row
                                            // under the same name, or the indexer throws out of
                                            // this handler.
                                            dr[column.ColumnName] = item[column.ColumnName];
                                        }

                                        dr.EndEdit();
                                    }

                                    // Without a remembered position the row is appended. Otherwise
                                    // it is inserted there, and the index moves up so several
                                    // returned rows keep their order.
                                    if (indexadd == 0)
                                    {
                                        DataTable.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        DataTable.Rows.InsertAt(dr, indexadd);
                                        indexadd = indexadd + 1;
                                    }
                                }
                            }

                            // Committing keeps the swapped-in rows out of the Added and Deleted
                            // states, so a later refresh treats them as existing rows.
                            DataTable.AcceptChanges();
                        }
                    }


                    break;
                case TranActions.Update:

                    // An update does not patch a single row. When the form returns a live header
                    // row, the whole table is requeried.
                    if (args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].DataTable.Rows.Count > 0)
                    {
                        DataRow xFormRow = args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].DataTable.Rows[0];

                        if (xFormRow.RowState != DataRowState.Deleted)
                        {
                            Guid v_id = ((Guid)xFormRow[args.ManagerBase.ObjectList[args.ManagerBase.HeaderTable].IdField]);
                            // This clears and requeries the table, so any uncommitted edits in the
                            // grid are lost.
                            LoadData();
                            DataTable.AcceptChanges();
                        }
                    }
                    break;
            }

        }


        public override Type GetFrmDicList(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #endregion


        #region Dispose

        /// <summary>
        /// Only the designer container is released here. The rest of the cleanup is done by the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
        #endregion

        #region Código generado por el diseñador de Windows Forms

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Data.DataRow currentRow;

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl.Location = new System.Drawing.Point(536, 63);
            this.groupControl.Size = new System.Drawing.Size(4, 4);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(713, 33);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(713, 496);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(468, 31);
            this.palMain.Size = new System.Drawing.Size(18, 11);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(6, 6);
            this.palFill.Size = new System.Drawing.Size(705, 488);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom.Location = new System.Drawing.Point(-75, -92);
            this.groupBottom.Size = new System.Drawing.Size(17, 7);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(707, 498);
            // 
            // palLeft
            // 
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(630, -331);
            this.palLeft.Size = new System.Drawing.Size(5, 5);
            // 
            // Frm_Pyl_Form_Hierarchy_Structure_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 537);
            this.Name = "Frm_Pyl_Form_Hierarchy_Structure_Listing";
            this.Text = "Frm_Pyl_Form_Hierarchy_Structure_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

            #endregion
        }
    }
}
