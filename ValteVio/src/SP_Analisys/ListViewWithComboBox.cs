/*
 * Overlays a drop-down-only ComboBox on a cell of the selected row so that cell can be edited.
 * SetParamList fills the choices, showComboBox places the box over the cell and remembers it, and
 * picking a value writes it back and removes the box.
 */
using System.Windows.Forms;

namespace ValteVio.SP_Analisys {
  public class ListViewWithComboBox : System.Windows.Forms.ListView {

    private System.Windows.Forms.ComboBox _comboBox;
    public System.Windows.Forms.ComboBox ComBoBox {
      get { return _comboBox; }
      set { _comboBox = value; }
    }

    /// <summary>
    /// Choices are "Default", then column 0 of every WLList row, then column 0 of each EquationLis
    /// row whose column 3 is "0" or "1".
    /// </summary>
    public void SetParamList(System.Windows.Forms.ListView WLList,System.Windows.Forms.ListView EquationLis) {
      _comboBox.Items.Clear();
      _comboBox.Items.Add("Default");
      for(int i = 0;i < WLList.Items.Count;i++) {
        _comboBox.Items.Add(WLList.Items[i].SubItems[0].Text);
      }
      for(int i = 0;i < EquationLis.Items.Count;i++) {
        if(EquationLis.Items[i].SubItems[3].Text == "0")
          _comboBox.Items.Add(EquationLis.Items[i].SubItems[0].Text);
        else if(EquationLis.Items[i].SubItems[3].Text == "1")
          _comboBox.Items.Add(EquationLis.Items[i].SubItems[0].Text);
      }
    }
    public ListViewWithComboBox() {
      ComBoBox = new System.Windows.Forms.ComboBox();
      ComBoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      ComBoBox.LostFocus += new System.EventHandler(ComBoBox_LostFocus);
      ComBoBox.SelectedValueChanged += ComBoBox_SelectedValueChanged;
    }
    public void showComboBox(int colindex) {
      // Only columns from index 3 on can be edited. For example, colindex 2 returns without
      // showing the box.
      if(colindex < 3)
        return;
      item = SelectedItems[0].SubItems[colindex];
      _comboBox.Location = item.Bounds.Location;
      _comboBox.Size = item.Bounds.Size;
      // The handler is detached while Text is preset, so matching the current value does not write
      // it back and close the box at once.
      _comboBox.SelectedValueChanged -= new System.EventHandler(ComBoBox_SelectedValueChanged);
      _comboBox.Text = item.Text;
      _comboBox.SelectedValueChanged += new System.EventHandler(ComBoBox_SelectedValueChanged);
      Controls.Add(_comboBox);
      _comboBox.Focus();
    }

    void ComBoBox_SelectedValueChanged(object sender,System.EventArgs e) {
      var cb = sender as ComboBox;
      item.Text = cb.SelectedItem.ToString();
      Controls.Remove(ComBoBox);
    }

    void ComBoBox_LostFocus(object sender,System.EventArgs e) {
      Controls.Remove(_comboBox);
    }

    /// <summary>
    /// This is the cell chosen by showComboBox, and the selection handler writes into it.
    /// </summary>
    System.Windows.Forms.ListViewItem.ListViewSubItem item;
  }
}
