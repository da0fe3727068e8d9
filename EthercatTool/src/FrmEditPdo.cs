/*
 * Two small dialogs edit one slave's expert process data in place inside GlobalVar.AM3120.Config.
 * FrmEditPdoList adds a PDO or edits an existing one, and FrmEditPdoContent inserts or changes a
 * single PDO entry. Each constructor builds its fields through EditForm and, when editing, fills
 * them from the configuration. The OK handler first creates and inserts a new object when adding,
 * then writes the fields into that object, asks the owning FrmSlaveCig to refresh its views, and
 * closes. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool
{
    /// <summary>
    /// Expert PDO list editor: adds a PDO (edit false) or changes index, name and sync manager of
    /// the PDO at pdoindex (edit true) in the slave's process data.
    /// </summary>
    public class FrmEditPdoList : Form
    {
        FrmSlaveCig m_frmSlave;
        bool editflag;
        /// <summary>
        /// slvindex indexes both Config.Slave and GlobalVar.slaveDevice; pdoindex is a position in
        /// ProcessData.Items and in its parallel ItemsElementName array.
        /// </summary>
        int slvindex, pdoindex;
        private TextBox txb_index = new TextBox(), txb_name = new TextBox();
        private ComboBox cmb_direction = new ComboBox();
        private NumericUpDown num_sm = new NumericUpDown();
        private Button btn_ok = new Button(), btn_cancel = new Button();

        public FrmEditPdoList(FrmSlaveCig frmSlave, bool edit, int slvindex, int pdoindex)
        {
            m_frmSlave = frmSlave;
            editflag = edit;
            this.slvindex = slvindex;
            this.pdoindex = pdoindex;
            Text = edit ? "Edit PDO" : "Add PDO";
            ClientSize = new System.Drawing.Size(300, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            cmb_direction.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_direction.Items.AddRange(new object[] { "Output (RxPdo)", "Input (TxPdo)" });
            cmb_direction.SelectedIndex = 0;
            // The sync manager number can range from 0 to 9, and a new PDO starts on SM 2.
            num_sm.Maximum = 9;
            num_sm.Value = 2;
            EditForm.Row(this, 0, "Index (hex):", txb_index);
            EditForm.Row(this, 1, "Name:", txb_name);
            EditForm.Row(this, 2, "Direction:", cmb_direction);
            EditForm.Row(this, 3, "SM:", num_sm);
            EditForm.Buttons(this, btn_ok, btn_cancel, 135);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            if (edit)
            {
                PdoType pdo = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex];
                // Remove(0, 2) strips the "#x" prefix that OK puts back, so "#x1600" is shown as
                // "1600".
                txb_index.Text = pdo.Index.Value.Remove(0, 2);
                txb_name.Text = pdo.Name[0].Value;
                num_sm.Value = pdo.Sm;
                // The direction comes from ItemsElementName, which parallels Items. It is locked
                // when editing because OK never moves an existing PDO between the two groups.
                cmb_direction.SelectedIndex = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[pdoindex] == EtherCAT.ENI.ItemsChoiceType1.RxPdo ? 0 : 1;
                cmb_direction.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            var pd = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData;
            PdoType pdo;
            if (editflag)
                pdo = pd.Items[pdoindex];
            else
            {
                // RxPdo items stay in front of all TxPdo items: a new output goes after the last
                // output, a new input at the end.
                bool rx = cmb_direction.SelectedIndex == 0;
                // Null arrays are treated as empty, so the first PDO of a slave can be added.
                var items = new List<PdoType>(pd.Items ?? new PdoType[0]);
                var names = new List<EtherCAT.ENI.ItemsChoiceType1>(pd.ItemsElementName ?? new EtherCAT.ENI.ItemsChoiceType1[0]);
                // rxcount is the insertion point for a new output. With names [Rx, Rx, Tx],
                // rxcount is 2: a new RxPdo goes to index 2, giving [Rx, Rx, Rx, Tx], while a new
                // TxPdo is appended at index 3.
                int rxcount = names.FindAll(m => m == EtherCAT.ENI.ItemsChoiceType1.RxPdo).Count;
                pdo = new PdoType { Index = new PdoTypeIndex(), Name = new NameType[] { new NameType() }, Entry = new PdoTypeEntry[0] };
                items.Insert(rx ? rxcount : items.Count, pdo);
                names.Insert(rx ? rxcount : names.Count, rx ? EtherCAT.ENI.ItemsChoiceType1.RxPdo : EtherCAT.ENI.ItemsChoiceType1.TxPdo);
                pd.Items = items.ToArray();
                pd.ItemsElementName = names.ToArray();
                // The enable array of the matching direction grows to the new count of that kind.
                // Updateiomapping walks RxPdoEnable and TxPdoEnable with one counter per
                // direction, so their lengths must track the number of PDOs of each kind. The new
                // slot defaults to false.
                if (rx)
                    Array.Resize(ref GlobalVar.slaveDevice[slvindex].RxPdoEnable, rxcount + 1);
                else
                    Array.Resize(ref GlobalVar.slaveDevice[slvindex].TxPdoEnable, items.Count - rxcount);
            }
            // The index text is stored as typed, behind the "#x" prefix.
            pdo.Index.Value = "#x" + txb_index.Text;
            pdo.Name[0].Value = txb_name.Text;
            pdo.Sm = (int)num_sm.Value;
            m_frmSlave.UpdateExpertOutputPdoView();
            m_frmSlave.UpdateOutputPdoTreeViewAdv();
            Close();
        }
    }

    /// <summary>
    /// Expert PDO content editor: inserts an entry after row num of the PDO at pdoindex (edit
    /// false; at the end when num is -1) or changes entry num (edit true).
    /// </summary>
    public class FrmEditPdoContent : Form
    {
        FrmSlaveCig m_frmSlave;
        bool editflag;
        int slvindex, pdoindex, num;
        private TextBox txb_index = new TextBox(), txb_subindex = new TextBox(), txb_name = new TextBox(), txb_datatype = new TextBox();
        private NumericUpDown num_bitlen = new NumericUpDown();
        private Button btn_ok = new Button(), btn_cancel = new Button();

        public FrmEditPdoContent(FrmSlaveCig frmSlave, bool edit, int slvindex, int pdoindex, int num)
        {
            m_frmSlave = frmSlave;
            editflag = edit;
            this.slvindex = slvindex;
            this.pdoindex = pdoindex;
            this.num = num;
            Text = edit ? "Edit Entry" : "Insert Entry";
            ClientSize = new System.Drawing.Size(300, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            num_bitlen.Maximum = 64;
            num_bitlen.Value = 8;
            EditForm.Row(this, 0, "Index (hex):", txb_index);
            EditForm.Row(this, 1, "SubIndex:", txb_subindex);
            EditForm.Row(this, 2, "Name:", txb_name);
            EditForm.Row(this, 3, "Data Type:", txb_datatype);
            EditForm.Row(this, 4, "Bit Length:", num_bitlen);
            EditForm.Buttons(this, btn_ok, btn_cancel, 165);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            if (edit)
            {
                // num is the entry's position in the PDO's Entry array.
                PdoTypeEntry entry = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[num];
                txb_index.Text = entry.Index.Value.Remove(0, 2);
                txb_subindex.Text = entry.SubIndex;
                // Entries may have no Name or DataType, and these are shown as empty fields.
                txb_name.Text = entry.Name == null ? "" : entry.Name[0].Value;
                txb_datatype.Text = entry.DataType == null ? "" : entry.DataType.Value;
                num_bitlen.Value = entry.BitLen;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            PdoType pdo = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex];
            PdoTypeEntry entry;
            if (editflag)
                entry = pdo.Entry[num];
            else
            {
                var entries = new List<PdoTypeEntry>(pdo.Entry ?? new PdoTypeEntry[0]);
                entry = new PdoTypeEntry { Index = new EntryTypeIndex(), Name = new NameType[] { new NameType() }, DataType = new EntryTypeDataType() };
                // num is the selected row. -1 appends, and otherwise the entry goes right after
                // that row, so num 0 inserts at index 1.
                entries.Insert(num < 0 ? entries.Count : num + 1, entry);
                pdo.Entry = entries.ToArray();
            }
            entry.Index.Value = "#x" + txb_index.Text;
            entry.SubIndex = txb_subindex.Text;
            entry.BitLen = (int)num_bitlen.Value;
            // Name and DataType are created when missing, so loaded entries without them can still
            // be written.
            if (entry.Name == null) entry.Name = new NameType[] { new NameType() };
            entry.Name[0].Value = txb_name.Text;
            if (entry.DataType == null) entry.DataType = new EntryTypeDataType();
            entry.DataType.Value = txb_datatype.Text;
            m_frmSlave.UpdateOutputPdoTreeViewAdv();
            // Only the content view of the edited PDO is redrawn, through pdoindex.
            m_frmSlave.UpdateExpertOutputPdo_ContentView(pdoindex);
            Close();
        }
    }

    /// <summary>Layout of the small edit dialogs: one labelled field per row, OK and Cancel below.</summary>
    static class EditForm
    {
        /// <summary>
        /// Rows are 30 pixels apart, with the field 3 pixels above its label's top. Row 3 puts the
        /// label at 105 and the field at 102, ending at 124, which leaves room for buttons placed
        /// at 135.
        /// </summary>
        public static void Row(Form form, int row, string text, Control field)
        {
            form.Controls.Add(new Label { Text = text, Left = 12, Top = 15 + row * 30, Width = 90 });
            field.SetBounds(105, 12 + row * 30, 180, 22);
            form.Controls.Add(field);
        }

        public static void Buttons(Form form, Button ok, Button cancel, int top)
        {
            ok.Text = "OK";
            ok.SetBounds(105, top, 85, 25);
            cancel.Text = "Cancel";
            cancel.SetBounds(200, top, 85, 25);
            // Cancel only closes the form, so nothing typed is written back.
            cancel.Click += delegate { form.Close(); };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // AcceptButton makes Enter run the OK handler, and CancelButton makes Escape close the
            // dialog.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.MaximizeBox = form.MinimizeBox = false;
        }
    }
}
