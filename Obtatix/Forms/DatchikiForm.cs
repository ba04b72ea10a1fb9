/*
 * Shows the temperature, pressure and flow channel tables and opens an edit dialog for the row
 * selected in one of them. Each edit button first checks that a row is selected and that its mode
 * cell is not "Не используется". It then builds a dialog through the shared
 * ModuleClass.EditDataFrom instance and keeps the created controls in the global_* arrays. The
 * mode and fault-reaction change handlers enable, disable and blank those stored controls. Paired
 * lookup methods translate between the texts shown in the cells and byte codes in both directions.
 * SETtokrDatchik adds or removes the "tokr" temperature row to match the configured channel
 * layout.
 */
using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
  public partial class DatchikiForm : Form
  {
    /// <summary>
    /// Shared between each dialog builder and its change handlers. A builder overwrites only the
    /// slots it uses, so a handler acts on whatever control was stored last in each slot, possibly
    /// one left over from an earlier dialog.
    /// </summary>
    private TextBox[] global_text_box;
    /// <summary>
    /// Slot 0 always holds the mode combo. In the temperature, pressure and flow dialogs, slot 1 is
    /// the source and slot 2 the fault reaction; in the "tokr" dialog, slot 1 is the sensor type
    /// and slot 2 is Ro.
    /// </summary>
    private ComboBox[] global_combo_box;
    private Label[] global_Label;
    private DateTimePicker[] global_date_time;
    private GroupBox groupBox9;
    /// <summary>
    /// Cell layout the temperature dialogs rely on: 0 empty, 1 name, 2 mode, 3 source, 4 fault
    /// reaction, 5 t, 6 type, 7 Ro, 8 tmin, 9 tmax. This matches its ten designer columns.
    /// </summary>
    public ListView Datch_Temperatyra_View;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private ColumnHeader columnHeader10;
    private ColumnHeader columnHeader43;
    private ColumnHeader columnHeader44;
    private ColumnHeader columnHeader14;
    private ColumnHeader columnHeader181;
    private ColumnHeader columnHeader182;
    private Panel panel3;
    private GroupBox groupBox10;
    /// <summary>
    /// Cell layout for pressure: 0 empty, 1 name, 2 mode, 3 source, 4 fault reaction, 5 P, 6 Pmax,
    /// 7 Io, 8 Imax. This gives nine columns, one fewer than the other two lists.
    /// </summary>
    public ListView Datch_Davleniya_View;
    private ColumnHeader columnHeader45;
    private ColumnHeader columnHeader46;
    private ColumnHeader columnHeader48;
    private ColumnHeader columnHeader49;
    private ColumnHeader columnHeader50;
    private ColumnHeader columnHeader52;
    private ColumnHeader columnHeader54;
    private Panel panel4;
    public GroupBox Rasxod_groupBox;
    /// <summary>
    /// Cell layout for flow: 0 empty, 1 name, 2 mode, 3 source, 4 fault reaction, 5 V, 6 pulse
    /// weight, 7 Vmin, 8 Vper, 9 Vmax.
    /// </summary>
    public ListView Datch_Rasxoda_View;
    private ColumnHeader columnHeader15;
    private ColumnHeader columnHeader53;
    private ColumnHeader columnHeader151;
    private ColumnHeader columnHeader56;
    private ColumnHeader columnHeader201;
    private ColumnHeader columnHeader203;
    private ColumnHeader columnHeader202;
    private Panel panel5;
    /// <summary>
    /// Each of the three edit buttons is wired in InitializeComponent to its own click handler.
    /// </summary>
    public Button Edit_datch_temper_but;
    public Button Edit_datch_davleniya_but;
    public Button Edit_datch_rasxoda_but;
    /// <summary>
    /// columnHeader1 to columnHeader6 are the source and fault-reaction columns at indexes 3 and 4,
    /// in pairs for the temperature, pressure and flow lists. columnHeader7 is the flow value
    /// column at index 5.
    /// </summary>
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private Converts CONVERTS = new Converts();
    /// <summary>
    /// Written only by SETtokrDatchik. It is true for the layouts listed there with 5Т or 9Т and
    /// false for the others, including "не настроено".
    /// </summary>
    public bool IsHAVEtokr = false;

    public DatchikiForm()
    {
      // Creates the three tables with their designer rows t1 to t8 plus tokr, P1 to P8 and V1 to
      // V8. The control arrays used by the dialogs do not exist yet at this point.
      InitializeComponent();
    }

    private void DatchikiForm_Load(object sender, EventArgs e)
    {
      // The dialogs only ever use combo boxes 0 to 4 and text boxes 0 to 4. The arrays are created
      // in Load rather than the constructor, so no edit method may run before the form has loaded.
      global_text_box = new TextBox[15];
      global_combo_box = new ComboBox[15];
      global_date_time = new DateTimePicker[15];
      global_Label = new Label[15];
    }

    /// <summary>
    /// Appends CountItems rows, each with an empty first cell, a name cell, then one empty cell per
    /// column. With CountItems 1 the name is Peremen as is ("tokr"); otherwise a 1-based suffix is
    /// added ("t1", "t2", ...).
    /// </summary>
    private void AddItemsToView(ListView LV, int CountItems, string Peremen)
    {
      for (int index = 0; index < CountItems; ++index)
      {
        // The text passed here becomes cell 0, so the name added next lands in cell 1, where every
        // lookup reads it.
        LV.Items.Add("");
        string str;
        // Example: CountItems 3 with Peremen "t" gives the rows "t1", "t2" and "t3"; CountItems 1
        // with "tokr" gives just "tokr".
        if (CountItems == 1) str = Peremen; else str = Peremen + (index + 1).ToString();
        // Rows are only appended, so the last item is always the one added in this pass.
        LV.Items[LV.Items.Count - 1].SubItems.Add(str);
        // This adds Columns.Count cells after the two already added, so a row ends with two more
        // cells than there are columns. The code indexes cells only up to the column count.
        for (int count = 0; count < LV.Columns.Count; ++count)
        {
          LV.Items[LV.Items.Count - 1].SubItems.Add("");
        }
      }
    }

    /// <summary>
    /// Shows or hides the "tokr" row to match the channel layout and sets IsHAVEtokr. The case
    /// labels are compared as exact text. A layout string matching no case leaves both the list and
    /// the flag unchanged.
    /// </summary>
    public void SETtokrDatchik()
    {
      // Stays -1 when no "tokr" row exists. If several exist, the last one wins.
      int tokrIndex = -1;
      for (int index = 0; index < Datch_Temperatyra_View.Items.Count; ++index)
      {
        // SubItems[1] is the name cell, the same one AddItemsToView writes, so a row added there
        // is found here on the next call.
        if (Datch_Temperatyra_View.Items[index].SubItems[1].Text == "tokr")
        {
          tokrIndex = index;
        }
      }
      // Only the text returned by ModuleClass.ServiceForm.GetStrFromNumArray for the two
      // Chenals_Count values matters here; the switch compares it against fixed layout names.
      switch (ModuleClass.ServiceForm.GetStrFromNumArray(ModuleClass.ServiceForm.Chenals_Count, ModuleClass.MeasuringConfigTable.Chenals_Count))
      {
        case "4Т-4Д-4Р":
        case "4Т-4Д-8Р":
        case "8Т-8Д-8Р":
        // An unconfigured layout is treated like one without "tokr".
        case "не настроено":
          // The flag is set in each listed case of this group, whether or not a row has to be
          // removed.
          IsHAVEtokr = false;
          // RemoveAt uses the index found by the scan, so at most one "tokr" row is removed per
          // call, and the rows after it move up by one.
          if (tokrIndex != -1) Datch_Temperatyra_View.Items.RemoveAt(tokrIndex);
          break;
        case "5Т-4Д-4Р":
        case "5Т-4Д-8Р":
        case "9Т-8Д-8Р":
          IsHAVEtokr = true;
          // Only one "tokr" row is kept: it is added only when none is present, and it is appended
          // at the end of the list.
          if (tokrIndex != -1) break;
          // With CountItems 1, the row is named exactly "tokr", so the scan finds it on the next
          // call and no second row is added.
          AddItemsToView(Datch_Temperatyra_View, 1, "tokr");
          break;
      }
    }

    /// <summary>
    /// Maps the mode text to its stored code. Unknown text gives 0, the same as "Не используется".
    /// The pressure and flow maps use the same codes, so they stay interchangeable.
    /// </summary>
    private byte GET_NUM_from_SWITCH_datch_temp(string switch_str)
    {
      switch (switch_str)
      {
        case "Не используется":
          return 0;
        case "Измерение":
          return 1;
        case "Задан вручную":
          return 2;
        case "Отключен":
          return 3;
        case "Источник":
          return 4;
        default:
          return 0;
      }
    }

    private byte GET_num_from_SWITCH_datchikov_dav(string text)
    {
      // Compared as exact, case-sensitive text. A cell whose text differs in any character from
      // these labels falls to the default of 0.
      switch (text)
      {
        case "Не используется":
          return 0;
        case "Измерение":
          return 1;
        case "Задан вручную":
          return 2;
        case "Отключен":
          return 3;
        case "Источник":
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// The flow map has no "Задан вручную" entry. Code 2 is therefore never produced, while 3 and 4
    /// keep the same meaning as for temperature and pressure.
    /// </summary>
    private byte GET_num_from_SWITCH_Rasxod(string text)
    {
      switch (text)
      {
        case "Не используется":
          return 0;
        case "Измерение":
          return 1;
        case "Отключен":
          return 3;
        case "Источник":
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Unknown sensor text, including "---" and empty, gives 0.
    /// </summary>
    private byte GET_NUM_from_TYPE_datch_temp(string type)
    {
      switch (type)
      {
        case "---":
          return 0;
        case "Платиновый, а = 0,00385":
          return 1;
        case "Платиновый, а = 0,00391":
          return 2;
        case "Медный":
          return 3;
        case "Никелевый":
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Both 0 and 200 show "---". Any other unknown code gives an empty string, which
    /// GET_NUM_from_TYPE_datch_temp maps back to 0.
    /// </summary>
    public string GET_type_datch_temp_from_num(byte num)
    {
      switch (num)
      {
        case 0:
          return "---";
        case 1:
          return "Платиновый, а = 0,00385";
        case 2:
          return "Платиновый, а = 0,00391";
        case 3:
          return "Медный";
        case 4:
          return "Никелевый";
        // 200 shows the same "---" as 0. GET_NUM_from_TYPE_datch_temp turns "---" into 0, so a
        // stored 200 comes back as 0 after a round trip.
        case 200:
          return "---";
        default:
          return "";
      }
    }

    /// <summary>
    /// The code is an index, not the resistance: 1 is 50 Ohm, 2 is 100 Ohm, 3 is 500 Ohm, 4 is 1000
    /// Ohm. Unknown codes give an empty string.
    /// </summary>
    public string GET_nominSoprotiv_datch_temp_from_num(byte num)
    {
      switch (num)
      {
        // Codes 0 to 4 round-trip through GET_NUM_from_nominSoprotiv_datch_temp. For example, 3
        // gives "500", and "500" gives 3 again.
        case 0:
          return "---";
        case 1:
          return "50";
        case 2:
          return "100";
        case 3:
          return "500";
        case 4:
          return "1000";
        default:
          return "";
      }
    }

    /// <summary>
    /// Text that is not listed, including an empty string, maps to 0, the same as "---".
    /// </summary>
    public byte GET_NUM_from_nominSoprotiv_datch_temp(string Ro)
    {
      switch (Ro)
      {
        case "---":
          return 0;
        case "50":
          return 1;
        case "100":
          return 2;
        case "500":
          return 3;
        case "1000":
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Unknown codes show "Авария", and unknown text maps back to 0. Both directions therefore
    /// default to the same reaction.
    /// </summary>
    public string GET_str_NS_from_Num(byte num)
    {
      switch (num)
      {
        case 0:
          return "Авария";
        case 1:
          return "Подстановка";
        case 2:
          return "Уведомление";
        case 3:
          return "Отсутствует";
        default:
          return "Авария";
      }
    }

    /// <summary>
    /// Inverse of GET_str_NS_from_Num for codes 0 to 3. For example, "Уведомление" gives 2, and
    /// GET_str_NS_from_Num(2) gives "Уведомление" back.
    /// </summary>
    public byte GET_NS_Num_from_Str(string str)
    {
      switch (str)
      {
        case "Авария":
          return 0;
        case "Подстановка":
          return 1;
        case "Уведомление":
          return 2;
        case "Отсутствует":
          return 3;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Any nonzero code counts as connected.
    /// </summary>
    public string GET_param_temp_OKR_from_num(byte num)
    {
      if (num == 0) return "Отключен";
      else return "Подключен";
    }

    /// <summary>
    /// Only the exact text "Отключен" gives 0. Anything else, including "---" or an empty string,
    /// gives 1.
    /// </summary>
    public byte GET_NumParam_temp_OKR_from_str(string str)
    {
      if (str == "Отключен") return 0;
      else return 1;
    }

    private float GET_floatValueFromStr(string Str)
    {
      try
      {
        // float.Parse uses the current culture, so the decimal separator depends on the machine
        // settings.
        return float.Parse(Str);
      }
      catch
      {
        // Unparsable or empty text gives 0, which cannot be told apart from an entered 0.
        return 0.0f;
      }
    }

    private void Edit_datch_temper_but_Click(object sender, EventArgs e)
    {
      // The list has MultiSelect set to false, so SelectedItems[0] is the one selected row
      // whenever the count is not zero.
      if (Datch_Temperatyra_View.SelectedItems.Count == 0) MessageBox.Show("Выберите переменную температуры");
      else
      {
        // "Не используется" is not offered by any mode combo, so such rows can only get that mode
        // from outside these dialogs and cannot be edited here.
        if (Datch_Temperatyra_View.Items[Datch_Temperatyra_View.SelectedItems[0].Index].SubItems[2].Text == "Не используется")
        {
          MessageBox.Show("Переменная температуры " + Datch_Temperatyra_View.SelectedItems[0].SubItems[1].Text + " не используется в расчетах");
        }
        else
        {
          // The "tokr" row has its own dialog with a different control layout.
          switch (Datch_Temperatyra_View.SelectedItems[0].SubItems[1].Text)
          {
            case "tokr":
              // Edit_Datchik_okr_sredu does not check the selection itself. It relies on this
              // handler having confirmed that a row is selected.
              Edit_Datchik_okr_sredu(Datch_Temperatyra_View, sender, e);
              break;
            default:
              Edit_Peremen_temperatyru(Datch_Temperatyra_View, sender, e);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Builds the temperature dialog. Each field is bound to the cell whose index equals that of
    /// the column labelling it. Combo 0 is the mode, 1 the source, 2 the fault reaction, 3 the
    /// sensor type and 4 Ro. Text box 0 is the value, 1 tmin and 2 tmax.
    /// </summary>
    public void Edit_Peremen_temperatyru(ListView List_View, object sender, EventArgs e)
    {
      // Only one edit dialog may exist at a time. While one is open, this call does nothing and
      // shows no message.
      if (ModuleClass.EditDataFrom == null)
      {
        // The method is public, so a caller may pass a list with no selection; this branch then
        // shows the same message as the button.
        if (List_View.SelectedItems.Count != 0)
        {
          // This array is reused for every option list. Eight slots are enough for the other rows
          // of the list, since the selected row is excluded.
          string[] comboItems = new string[8];
          // Storing the new instance in ModuleClass.EditDataFrom is what makes the null check
          // above block further dialogs, until that field is set back to null.
          ModuleClass.EditDataFrom = new EditDataFrom();
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[2].Text);
          comboItems[0] = "Измерение";
          comboItems[1] = "Задан вручную";
          comboItems[2] = "Отключен";
          comboItems[3] = "Источник";
          global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[2]);
          global_combo_box[0].SelectedIndexChanged += new EventHandler(Temperat_Combo_box_change);
          // sourceCount counts the candidates and is also the next write position in comboItems,
          // so the names overwrite the mode texts from slot 0 upward.
          int sourceCount = 0;
          // Source candidates are the other rows in "Измерение" mode, compared by name. A channel
          // can take its value only from a measured channel.
          for (int index = 0; index < List_View.Items.Count; ++index)
          {
            // Example: editing t2 while t1 and t3 are in "Измерение" writes "t1" and "t3" to slots
            // 0 and 1, so sourceCount is 2. Rows are compared by name, so another row with the
            // same name as the selected one is excluded too.
            if (List_View.Items[index].SubItems[2].Text == "Измерение" && List_View.SelectedItems[0].SubItems[1].Text != List_View.Items[index].SubItems[1].Text)
            {
              comboItems[sourceCount++] = List_View.Items[index].SubItems[1].Text;
            }
          }
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[3].Text);//label Переменной замещения
          // The count passed is sourceCount. Slots past it still hold the mode names written above.
          global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, sourceCount, false, List_View.SelectedItems[0].SubItems[3]);//комбобокс с Переменной замещения
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[4].Text);//label нш
          comboItems[0] = "Авария";
          comboItems[1] = "Подстановка";
          comboItems[2] = "Уведомление";
          comboItems[3] = "Отсутствует";
          global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[4]);//комбобокс с нш

          // The fault-reaction handler is attached after the combo is created. The initial state
          // of text box 0 is therefore set by the mode handler call at the end, not by this
          // handler.
          global_combo_box[2].SelectedIndexChanged += new EventHandler(Temperat_NS_Combo_box_change);

          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[5].Text);//label с значением температуры                                                                   
          // The value, tmin and tmax fields get 0 and 180 as their bound arguments.
          global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[5], 0f, 180f);

          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[6].Text);//label с типом датчика температуры                                        
          comboItems[0] = "Платиновый, а = 0,00385";
          comboItems[1] = "Платиновый, а = 0,00391";
          comboItems[2] = "Медный";
          comboItems[3] = "Никелевый";
          global_combo_box[3] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[6]);//комбобокс с типом датчика температуры
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[7].Text);//label с номинальным сопротивлением датчика  Ro
          comboItems[0] = "50";
          comboItems[1] = "100";
          comboItems[2] = "500";
          comboItems[3] = "1000";
          // This dialog offers all four Ro values, while the "tokr" dialog offers only 100 and
          // 500.
          global_combo_box[4] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[7]);//комбобокс с номинальным сопротивлением датчика Ro(единицы измерения)
          
          
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[8].Text);//label с минимальным значением температуры                                       
          global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[8], 0f, 180f);
          
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[9].Text);//label с максимальным значением температуры                                         
          global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[9], 0f, 180f);
          ModuleClass.EditDataFrom.SHOW_form("Параметры переменной температуры " + List_View.SelectedItems[0].SubItems[1].Text, new EventHandler(Temperat_Click_OK));
          // Applies the enabled and blank state for the current mode, because the handler was
          // attached only after the combo had its value. The handler reads every control, so this
          // call must stay after all of them are created.
          Temperat_Combo_box_change(global_combo_box[0], e);
        }
        else
        {
          MessageBox.Show("Выберите переменную температуры");
        }
      }
    }

    /// <summary>
    /// The value field is editable only for the "Подстановка" reaction; otherwise it holds the
    /// "---" placeholder.
    /// </summary>
    private void Temperat_NS_Combo_box_change(object sender, EventArgs e)
    {
      // Used only as the SelectedIndexChanged handler of combo 2. The mode handlers repeat the
      // same test on combo 2's text when they run.
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Подстановка")
      {
        global_text_box[0].Enabled = true;
        // "---" marks an unused field. It is cleared on enabling, while a real value already
        // present is kept.
        if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
      }
      else
      {
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
      }
    }

    /// <summary>
    /// Handler for the "tokr" dialog, where combo 1 is the sensor type and combo 2 is Ro.
    /// </summary>
    private void Datchik_okr_Combo_box_change(object sender, EventArgs e)
    {
      // The sender is combo 0 of the "tokr" dialog, whose only items are "Отключен" and
      // "Подключен". Text box 0 is never touched here, since that dialog does not create it.
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Отключен")
      {
        global_combo_box[1].Enabled = false;
        // In DropDownList style the Text can only be one of the Items, so the style is switched to
        // DropDown before writing "---".
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
      }
      // Any other text, such as an empty or unexpected cell value, reaches this return without
      // changing any control. After "Отключен", it returns here too.
      if (comboBox.Text != "Подключен")
        return;
      // DropDownList is restored on enabling, so the user can again pick only listed values.
      global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDownList;
      global_combo_box[1].Enabled = true;
      global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
      global_combo_box[2].Enabled = true;
      global_text_box[1].Enabled = true;
      if (global_text_box[1].Text == "---")
        global_text_box[1].Text = "";
      global_text_box[2].Enabled = true;
      // This is the same clear-if-placeholder step as for text box 1, written as an early return.
      if (global_text_box[2].Text != "---")
        return;
      global_text_box[2].Text = "";
    }

    /// <summary>
    /// Sets which fields of the temperature dialog are active for each mode. The result depends
    /// only on the current texts, so running it more than once gives the same state.
    /// </summary>
    private void Temperat_Combo_box_change(object sender, EventArgs e)
    {
      // Called as combo 0's SelectedIndexChanged handler, directly by Edit_Peremen_temperatyru and
      // once by itself. A mode text that matches none of the four branches leaves every control
      // unchanged.
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Задан вручную")
      {
        // Source and fault reaction are cleared first. Clearing combo 2 can raise its
        // SelectedIndexChanged, and that handler disables text box 0. Text box 0 must therefore be
        // enabled after this, not before.
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        global_text_box[0].Enabled = true;
        if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        //--------------ТИП датчика---------------------------------------
        global_combo_box[3].Enabled = false;
        global_combo_box[3].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[3].Text = "---";
        global_combo_box[4].Enabled = false;
        global_combo_box[4].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[4].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
      }
      // A measured channel keeps the fault reaction editable and takes the value field's state
      // from it, using the same rule as Temperat_NS_Combo_box_change.
      if (comboBox.Text == "Измерение")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        // Example: if the reaction is "Подстановка", text box 0 is enabled and an existing number
        // is kept. Any other reaction disables it and shows "---".
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }

        //---------------тут тип датчика
        global_combo_box[3].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[3].Enabled = true;
        global_combo_box[4].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[4].Enabled = true;

        global_text_box[1].Enabled = true;
        if (global_text_box[1].Text == "---") global_text_box[1].Text = "";
        global_text_box[2].Enabled = true;
        if (global_text_box[2].Text == "---") global_text_box[2].Text = "";
      }

      // A switched-off channel blanks every field except the mode itself, setting each combo and
      // text box to "---".
      if (comboBox.Text == "Отключен")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
        //---------------тут тип датчика
        global_combo_box[3].Enabled = false;
        global_combo_box[3].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[3].Text = "---";
        global_combo_box[4].Enabled = false;
        global_combo_box[4].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[4].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
      }

      // "Источник" allows only the source and fault reaction to be edited; the sensor and range
      // fields are blanked.
      if (comboBox.Text != "Источник")
        return;
      // An empty source list means no other row is in "Измерение" mode.
      if (global_combo_box[1].Items.Count == 0)
      {
        MessageBox.Show("Нет ни одного источника");
        // Falls back to measuring and reapplies the state. This cannot recurse further, because
        // the text is no longer "Источник".
        comboBox.Text = "Измерение";
        Temperat_Combo_box_change(sender, e);
      }
      else
      {
        // The source combo becomes selectable only in this branch, after the list has been
        // confirmed to be non-empty.
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[1].Enabled = true;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }
        //------тиа датчика
        global_combo_box[3].Enabled = false;
        global_combo_box[3].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[3].Text = "---";
        global_combo_box[4].Enabled = false;
        global_combo_box[4].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[4].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
      }
    }

    /// <summary>
    /// Dialog for "tokr". It uses a different index layout from the main temperature dialog and
    /// does not create text box 0.
    /// </summary>
    public void Edit_Datchik_okr_sredu(ListView List_View, object sender, EventArgs e)
    {
      // Only one edit dialog may exist at a time, as in the other sensor dialogs.
      if (ModuleClass.EditDataFrom != null) return;
      // Four slots are enough, since the longest list here is the four sensor types.
      string[] comboItems = new string[4];
      ModuleClass.EditDataFrom = new EditDataFrom();
      // For "tokr", the source, fault-reaction and value columns (3 to 5) get no field. Cell 2 is
      // edited with "Отключен" or "Подключен" instead of the mode names.
      ModuleClass.EditDataFrom.ADD_label(List_View.Columns[2].Text);
      comboItems[0] = "Отключен";
      comboItems[1] = "Подключен";
      // These two texts are what GET_param_temp_OKR_from_num returns for 0 and for any nonzero
      // code, and what GET_NumParam_temp_OKR_from_str maps back.
      global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 2, false, List_View.SelectedItems[0].SubItems[2]);
      global_combo_box[0].SelectedIndexChanged += new EventHandler(Datchik_okr_Combo_box_change);

      ModuleClass.EditDataFrom.ADD_label(List_View.Columns[6].Text);
      comboItems[0] = "Платиновый, а = 0,00385";
      comboItems[1] = "Платиновый, а = 0,00391";
      comboItems[2] = "Медный";
      comboItems[3] = "Никелевый";
      global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[6]);
      ModuleClass.EditDataFrom.ADD_label(List_View.Columns[7].Text);
      comboItems[0] = "100";
      comboItems[1] = "500";
      // Only 100 and 500 Ohm are offered here. The two slots after them still hold sensor names,
      // and the count of 2 leaves them out.
      global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 2, false, List_View.SelectedItems[0].SubItems[7]);

      ModuleClass.EditDataFrom.ADD_label(List_View.Columns[8].Text);
      // tmin for "tokr" gets -40 and 0 as bounds, and tmax below gets 0 and 100.
      global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[8], -40f, 0.0f);

      ModuleClass.EditDataFrom.ADD_label(List_View.Columns[9].Text);
      global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[9], 0.0f, 100f);

      ModuleClass.EditDataFrom.SHOW_form("Параметры датчика температуры " + List_View.SelectedItems[0].SubItems[1].Text, new EventHandler(Temperat_okr_sredu_Click_OK));
      // Applies the state for the stored value. If cell 2 holds neither entry, the handler leaves
      // the controls as they were created.
      Datchik_okr_Combo_box_change(global_combo_box[0], e);
    }

    /// <summary>
    /// Works like the temperature button, but with no special row: every row not in "Не
    /// используется" opens Edit_Datchiki_davleniya.
    /// </summary>
    private void Edit_datch_davleniya_but_Click(object sender, EventArgs e)
    {
      // MultiSelect is false on this list as well, so at most one row can be selected.
      if (Datch_Davleniya_View.SelectedItems.Count == 0) MessageBox.Show("Выберите переменную давления");
      else
      {
        if (Datch_Davleniya_View.Items[Datch_Davleniya_View.SelectedItems[0].Index].SubItems[2].Text == "Не используется")
        {
          MessageBox.Show("Переменная давления " + Datch_Davleniya_View.SelectedItems[0].SubItems[1].Text + " не используется в расчетах");
        }
        else
        {
          Edit_Datchiki_davleniya(Datch_Davleniya_View, sender, e);
        }
      }
    }

    /// <summary>
    /// Pressure dialog. Text box 0 is P, 1 is Pmax, 2 is Io and 3 is Imax. The combo layout is the
    /// same as for temperature, without the sensor fields.
    /// </summary>
    public void Edit_Datchiki_davleniya(ListView List_View, object sender, EventArgs e)
    {
      if (ModuleClass.EditDataFrom == null)
      {
        if (List_View.SelectedItems.Count != 0)
        {
          // The designer gives this list eight rows, so at most seven source names are written
          // here.
          string[] comboItems = new string[10];
          ModuleClass.EditDataFrom = new EditDataFrom();
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[2].Text);
          comboItems[0] = "Измерение";
          comboItems[1] = "Задан вручную";
          comboItems[2] = "Отключен";
          comboItems[3] = "Источник";
          global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[2]);
          global_combo_box[0].SelectedIndexChanged += new EventHandler(Davleniya_Combo_box_change);
          int sourceCount = 0;
          for (int index = 0; index < List_View.Items.Count; ++index)
          {
            // The candidates are the other rows in "Измерение" mode, compared by the name in cell
            // 1, as in the temperature dialog.
            if (List_View.Items[index].SubItems[2].Text == "Измерение" && List_View.SelectedItems[0].SubItems[1].Text != List_View.Items[index].SubItems[1].Text)
            {
              comboItems[sourceCount++] = List_View.Items[index].SubItems[1].Text;
            }
          }
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[3].Text);
          // The count passed is sourceCount. With no candidates it is 0, and the mode handler then
          // refuses "Источник".
          global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, sourceCount, false, List_View.SelectedItems[0].SubItems[3]);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[4].Text);
          comboItems[0] = "Авария";
          comboItems[1] = "Подстановка";
          comboItems[2] = "Уведомление";
          comboItems[3] = "Отсутствует";
          global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[4]);
          global_combo_box[2].SelectedIndexChanged += new EventHandler(Davlenie_NS_Combo_box_change);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[5].Text);
          // P and Pmax get 0 and 1.6 as bounds, and the two current values get 0 and 20, matching
          // the MPa and mA units in the headers.
          global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[5], 0.0f, 1.6f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[6].Text);
          global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[6], 0.0f, 1.6f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[7].Text);
          global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[7], 0.0f, 20f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[8].Text);
          global_text_box[3] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[8], 0.0f, 20f);
          ModuleClass.EditDataFrom.SHOW_form("Параметры переменной давления " + List_View.SelectedItems[0].SubItems[1].Text, new EventHandler(Davlenie_Click_OK));
          // This call must come after all four text boxes exist, because every branch of the
          // handler writes to them.
          Davleniya_Combo_box_change(global_combo_box[0], e);
        }
        else
        {
          MessageBox.Show("Выберите переменную давления");
        }
      }
    }

    /// <summary>
    /// Same rule as Temperat_NS_Combo_box_change. Only text box 0, the P field, depends on the
    /// reaction.
    /// </summary>
    private void Davlenie_NS_Combo_box_change(object sender, EventArgs e)
    {
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Подстановка")
      {
        global_text_box[0].Enabled = true;
        if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
      }
      else
      {
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
      }
    }

    /// <summary>
    /// Same rules as the temperature handler, but with four text boxes and no sensor-type combos.
    /// </summary>
    private void Davleniya_Combo_box_change(object sender, EventArgs e)
    {
      // In manual mode, P in text box 0 is the only editable field; Pmax, Io and Imax are blanked.
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Задан вручную")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        // Enabled after combo 2 is cleared, because clearing it can run the fault-reaction
        // handler, which disables this box.
        global_text_box[0].Enabled = true;
        if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
        global_text_box[3].Enabled = false;
        global_text_box[3].Text = "---";
      }
      // Measuring enables Pmax, Io and Imax and leaves P to follow the fault reaction, exactly as
      // the temperature handler does for t.
      if (comboBox.Text == "Измерение")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }
        global_text_box[1].Enabled = true;
        if (global_text_box[1].Text == "---") global_text_box[1].Text = "";
        global_text_box[2].Enabled = true;
        if (global_text_box[2].Text == "---") global_text_box[2].Text = "";
        global_text_box[3].Enabled = true;
        if (global_text_box[3].Text == "---") global_text_box[3].Text = "";
      }
      if (comboBox.Text == "Отключен")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
        global_text_box[3].Enabled = false;
        global_text_box[3].Text = "---";
      }
      // Any text other than "Источник" stops here, after at most one of the branches above has
      // run.
      if (comboBox.Text != "Источник")
        return;
      if (global_combo_box[1].Items.Count == 0)
      {
        MessageBox.Show("Нет ни одного источника");
        comboBox.Text = "Измерение";
        // The text is no longer "Источник", so this second pass stops after the measuring branch.
        Davleniya_Combo_box_change(sender, e);
      }
      else
      {
        // As for temperature, the source combo is selectable only in this branch. The range and
        // current fields stay blanked.
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[1].Enabled = true;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
        global_text_box[3].Enabled = false;
        global_text_box[3].Text = "---";
      }
    }

    /// <summary>
    /// Works like the other two buttons and opens Edit_Datchiki_rasxoda for any row not in "Не
    /// используется".
    /// </summary>
    private void Edit_datch_rasxoda_but_Click(object sender, EventArgs e)
    {
      if (Datch_Rasxoda_View.SelectedItems.Count == 0) MessageBox.Show("Выберите переменную расхода");
      else
      {
        if (Datch_Rasxoda_View.Items[Datch_Rasxoda_View.SelectedItems[0].Index].SubItems[2].Text == "Не используется")
        {
          MessageBox.Show("Переменная расхода " + Datch_Rasxoda_View.SelectedItems[0].SubItems[1].Text + " не используется в расчетах");
        }
        else
        {
          Edit_Datchiki_rasxoda(Datch_Rasxoda_View, sender, e);
        }
      }
    }

    /// <summary>
    /// Flow dialog. Text box 0 is V, 1 is the pulse weight, 2 is Vmin, 3 is Vper and 4 is Vmax.
    /// There is no manual mode, so the mode list has three entries.
    /// </summary>
    public void Edit_Datchiki_rasxoda(ListView List_View, object sender, EventArgs e)
    {
      if (ModuleClass.EditDataFrom == null)
      {
        if (List_View.SelectedItems.Count != 0)
        {
          // The designer gives this list eight rows, so at most seven source names are written,
          // well within ten slots.
          string[] comboItems = new string[10];
          ModuleClass.EditDataFrom = new EditDataFrom();
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[2].Text);
          comboItems[0] = "Измерение";
          comboItems[1] = "Отключен";
          comboItems[2] = "Источник";
          // The count of 3 uses the three flow modes written above. Slot 3 is not set here.
          global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 3, false, List_View.SelectedItems[0].SubItems[2]);
          global_combo_box[0].SelectedIndexChanged += new EventHandler(Datchiki_rasxoda_Combo_box_change);
          int sourceCount = 0;
          for (int index = 0; index < List_View.Items.Count; ++index)
          {
            if (List_View.Items[index].SubItems[2].Text == "Измерение" && List_View.SelectedItems[0].SubItems[1].Text != List_View.Items[index].SubItems[1].Text)
            {
              comboItems[sourceCount++] = List_View.Items[index].SubItems[1].Text;
            }
          }
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[3].Text);
          global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, sourceCount, false, List_View.SelectedItems[0].SubItems[3]);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[4].Text);
          comboItems[0] = "Авария";
          comboItems[1] = "Подстановка";
          comboItems[2] = "Уведомление";
          comboItems[3] = "Отсутствует";
          global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(comboItems, 4, false, List_View.SelectedItems[0].SubItems[4]);
          global_combo_box[2].SelectedIndexChanged += new EventHandler(Datchiki_rasxoda_NS_Combo_box_change);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[5].Text);
          // V and the three flow limits below get 0 and 10000 as their bound arguments.
          global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[5], 0.0f, 10000f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[6].Text);
          // The pulse weight gets 1E+06 as its upper bound, while every flow value gets 10000.
          global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[6], 0.0f, 1E+06f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[7].Text);
          global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[7], 0.0f, 10000f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[8].Text);
          global_text_box[3] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[8], 0.0f, 10000f);
          ModuleClass.EditDataFrom.ADD_label(List_View.Columns[9].Text);
          global_text_box[4] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[9], 0.0f, 10000f);
          ModuleClass.EditDataFrom.SHOW_form("Параметры переменной расхода " + List_View.SelectedItems[0].SubItems[1].Text, new EventHandler(Rasxoda_Click_OK));
          // Called last, because the handler writes to all five text boxes and combos 1 and 2.
          Datchiki_rasxoda_Combo_box_change(global_combo_box[0], e);
        }
        else
        {
          MessageBox.Show("Выберите переменную расхода");
        }
      }
    }

    /// <summary>
    /// Same rule as the other fault-reaction handlers. Only text box 0, the V field, follows the
    /// reaction.
    /// </summary>
    private void Datchiki_rasxoda_NS_Combo_box_change(object sender, EventArgs e)
    {
      ComboBox comboBox = (ComboBox) sender;
      if (comboBox.Text == "Подстановка")
      {
        global_text_box[0].Enabled = true;
        if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
      }
      else
      {
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
      }
    }

    /// <summary>
    /// Same rules as the other mode handlers. Without a manual mode, only "Измерение", "Отключен"
    /// and "Источник" are handled.
    /// </summary>
    private void Datchiki_rasxoda_Combo_box_change(object sender, EventArgs e)
    {
      // There is no "Задан вручную" branch. That text would fail every test below and change
      // nothing.
      ComboBox comboBox = (ComboBox) sender;
      // Measuring enables the pulse weight, Vmin, Vper and Vmax, and leaves V to follow the fault
      // reaction.
      if (comboBox.Text == "Измерение")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }
        global_text_box[1].Enabled = true;
        if (global_text_box[1].Text == "---") global_text_box[1].Text = "";
        global_text_box[2].Enabled = true;
        if (global_text_box[2].Text == "---") global_text_box[2].Text = "";
        global_text_box[3].Enabled = true;
        if (global_text_box[3].Text == "---") global_text_box[3].Text = "";
        global_text_box[4].Enabled = true;
        if (global_text_box[4].Text == "---") global_text_box[4].Text = "";
      }
      if (comboBox.Text == "Отключен")
      {
        global_combo_box[1].Enabled = false;
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[1].Text = "---";
        global_combo_box[2].Enabled = false;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDown;
        global_combo_box[2].Text = "---";
        global_text_box[0].Enabled = false;
        global_text_box[0].Text = "---";
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
        global_text_box[3].Enabled = false;
        global_text_box[3].Text = "---";
        global_text_box[4].Enabled = false;
        global_text_box[4].Text = "---";
      }
      if (comboBox.Text != "Источник")
        return;
      // An empty source list means no other flow row is in "Измерение" mode, so the mode falls
      // back to measuring.
      if (global_combo_box[1].Items.Count == 0)
      {
        MessageBox.Show("Нет ни одного источника");
        comboBox.Text = "Измерение";
        // The text is now "Измерение", so the second call does not come back here.
        Datchiki_rasxoda_Combo_box_change(sender, e);
      }
      else
      {
        // The source combo is enabled only here. The pulse weight and the three flow limits are
        // blanked, since they are not edited in this mode.
        global_combo_box[1].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[1].Enabled = true;
        global_combo_box[2].DropDownStyle = ComboBoxStyle.DropDownList;
        global_combo_box[2].Enabled = true;
        if (global_combo_box[2].Text == "Подстановка")
        {
          global_text_box[0].Enabled = true;
          if (global_text_box[0].Text == "---") global_text_box[0].Text = "";
        }
        else
        {
          global_text_box[0].Enabled = false;
          global_text_box[0].Text = "---";
        }
        global_text_box[1].Enabled = false;
        global_text_box[1].Text = "---";
        global_text_box[2].Enabled = false;
        global_text_box[2].Text = "---";
        global_text_box[3].Enabled = false;
        global_text_box[3].Text = "---";
        global_text_box[4].Enabled = false;
        global_text_box[4].Text = "---";
      }
    }
    /// <summary>
    /// Required designer variable.
    /// </summary>
    /// 
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true and the container exists.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Always passed on, so the base Form disposes the child controls, including the three lists
      // and their buttons.
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t1", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t2", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t3", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t4", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t5", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t6", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t7", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "t8", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "tokr", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P1", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P2", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P3", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P4", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P5", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P6", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P7", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "P8", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V1", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V2", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V3", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V4", "", "", "", "", "", "", "", ""}, 8);
      System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V5", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V6", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V7", "", "", "", "", "", "", "", ""}, -1);
      System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] {
            "", "V8", "", "", "", "", "", "", "", ""}, -1);
      this.groupBox9 = new System.Windows.Forms.GroupBox();
      this.Datch_Temperatyra_View = new System.Windows.Forms.ListView();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader181 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader182 = new System.Windows.Forms.ColumnHeader();
      this.panel3 = new System.Windows.Forms.Panel();
      this.Edit_datch_temper_but = new System.Windows.Forms.Button();
      this.groupBox10 = new System.Windows.Forms.GroupBox();
      this.Datch_Davleniya_View = new System.Windows.Forms.ListView();
      this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
      this.panel4 = new System.Windows.Forms.Panel();
      this.Edit_datch_davleniya_but = new System.Windows.Forms.Button();
      this.Rasxod_groupBox = new System.Windows.Forms.GroupBox();
      this.Datch_Rasxoda_View = new System.Windows.Forms.ListView();
      this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader151 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader201 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader203 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader202 = new System.Windows.Forms.ColumnHeader();
      this.panel5 = new System.Windows.Forms.Panel();
      this.Edit_datch_rasxoda_but = new System.Windows.Forms.Button();
      this.groupBox9.SuspendLayout();
      this.panel3.SuspendLayout();
      this.groupBox10.SuspendLayout();
      this.panel4.SuspendLayout();
      this.Rasxod_groupBox.SuspendLayout();
      this.panel5.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox9
      // 
      this.groupBox9.Controls.Add(this.Datch_Temperatyra_View);
      this.groupBox9.Controls.Add(this.panel3);
      this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBox9.Location = new System.Drawing.Point(0, 0);
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
      this.groupBox9.Size = new System.Drawing.Size(1055, 231);
      this.groupBox9.TabIndex = 32;
      this.groupBox9.TabStop = false;
      this.groupBox9.Text = "Температуры";
      // 
      // Datch_Temperatyra_View
      // 
      this.Datch_Temperatyra_View.BackgroundImageTiled = true;
      this.Datch_Temperatyra_View.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader14,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader181,
            this.columnHeader182});
      this.Datch_Temperatyra_View.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Datch_Temperatyra_View.FullRowSelect = true;
      this.Datch_Temperatyra_View.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.Datch_Temperatyra_View.HideSelection = false;
      listViewItem1.ToolTipText = "0";
      listViewItem2.ToolTipText = "1";
      listViewItem3.ToolTipText = "2";
      listViewItem4.ToolTipText = "3";
      this.Datch_Temperatyra_View.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9});
      this.Datch_Temperatyra_View.Location = new System.Drawing.Point(6, 16);
      this.Datch_Temperatyra_View.Margin = new System.Windows.Forms.Padding(6);
      this.Datch_Temperatyra_View.MultiSelect = false;
      this.Datch_Temperatyra_View.Name = "Datch_Temperatyra_View";
      this.Datch_Temperatyra_View.Size = new System.Drawing.Size(1043, 188);
      this.Datch_Temperatyra_View.TabIndex = 35;
      this.Datch_Temperatyra_View.TileSize = new System.Drawing.Size(1, 1);
      this.Datch_Temperatyra_View.UseCompatibleStateImageBehavior = false;
      this.Datch_Temperatyra_View.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "";
      this.columnHeader8.Width = 10;
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "Переменная";
      this.columnHeader9.Width = 77;
      // 
      // columnHeader10
      // 
      this.columnHeader10.Text = "Параметр";
      this.columnHeader10.Width = 105;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Источник";
      this.columnHeader1.Width = 89;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Нештатная ситуация";
      this.columnHeader2.Width = 118;
      // 
      // columnHeader14
      // 
      this.columnHeader14.Text = "Температура, t, °C";
      this.columnHeader14.Width = 108;
      // 
      // columnHeader43
      // 
      this.columnHeader43.Text = "Тип";
      this.columnHeader43.Width = 155;
      // 
      // columnHeader44
      // 
      this.columnHeader44.Text = "Ном. сопрот., Ro, Ом";
      this.columnHeader44.Width = 127;
      // 
      // columnHeader181
      // 
      this.columnHeader181.Text = "Мин темп., tmin, °C";
      this.columnHeader181.Width = 111;
      // 
      // columnHeader182
      // 
      this.columnHeader182.Text = "Макс темп., tmax, °C";
      this.columnHeader182.Width = 119;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.Edit_datch_temper_but);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(6, 204);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(1043, 21);
      this.panel3.TabIndex = 34;
      // 
      // Edit_datch_temper_but
      // 
      this.Edit_datch_temper_but.Dock = System.Windows.Forms.DockStyle.Right;
      this.Edit_datch_temper_but.Location = new System.Drawing.Point(776, 0);
      this.Edit_datch_temper_but.Name = "Edit_datch_temper_but";
      this.Edit_datch_temper_but.Size = new System.Drawing.Size(267, 21);
      this.Edit_datch_temper_but.TabIndex = 36;
      this.Edit_datch_temper_but.Text = "Настроить переменную температуры";
      this.Edit_datch_temper_but.UseVisualStyleBackColor = true;
      this.Edit_datch_temper_but.Click += new System.EventHandler(this.Edit_datch_temper_but_Click);
      // 
      // groupBox10
      // 
      this.groupBox10.Controls.Add(this.Datch_Davleniya_View);
      this.groupBox10.Controls.Add(this.panel4);
      this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox10.Location = new System.Drawing.Point(0, 231);
      this.groupBox10.Name = "groupBox10";
      this.groupBox10.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
      this.groupBox10.Size = new System.Drawing.Size(1055, 212);
      this.groupBox10.TabIndex = 33;
      this.groupBox10.TabStop = false;
      this.groupBox10.Text = "Давления";
      // 
      // Datch_Davleniya_View
      // 
      this.Datch_Davleniya_View.BackgroundImageTiled = true;
      this.Datch_Davleniya_View.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader48,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader54,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader52});
      this.Datch_Davleniya_View.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Datch_Davleniya_View.FullRowSelect = true;
      this.Datch_Davleniya_View.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.Datch_Davleniya_View.HideSelection = false;
      listViewItem10.ToolTipText = "0";
      listViewItem11.ToolTipText = "1";
      listViewItem12.ToolTipText = "2";
      listViewItem13.ToolTipText = "3";
      this.Datch_Davleniya_View.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17});
      this.Datch_Davleniya_View.Location = new System.Drawing.Point(6, 16);
      this.Datch_Davleniya_View.Margin = new System.Windows.Forms.Padding(6);
      this.Datch_Davleniya_View.MultiSelect = false;
      this.Datch_Davleniya_View.Name = "Datch_Davleniya_View";
      this.Datch_Davleniya_View.Size = new System.Drawing.Size(1043, 169);
      this.Datch_Davleniya_View.TabIndex = 36;
      this.Datch_Davleniya_View.TileSize = new System.Drawing.Size(1, 1);
      this.Datch_Davleniya_View.UseCompatibleStateImageBehavior = false;
      this.Datch_Davleniya_View.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader45
      // 
      this.columnHeader45.Text = "";
      this.columnHeader45.Width = 10;
      // 
      // columnHeader46
      // 
      this.columnHeader46.Text = "Переменная";
      this.columnHeader46.Width = 80;
      // 
      // columnHeader48
      // 
      this.columnHeader48.Text = "Параметр";
      this.columnHeader48.Width = 105;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Источник";
      this.columnHeader3.Width = 90;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Нештатная ситуация";
      this.columnHeader4.Width = 120;
      // 
      // columnHeader54
      // 
      this.columnHeader54.Text = "Давление, P, МПа";
      this.columnHeader54.Width = 110;
      // 
      // columnHeader49
      // 
      this.columnHeader49.Text = "Макс. дав., Pmax, МПа";
      this.columnHeader49.Width = 135;
      // 
      // columnHeader50
      // 
      this.columnHeader50.Text = "Знач. тока при P=0, Io, мA";
      this.columnHeader50.Width = 149;
      // 
      // columnHeader52
      // 
      this.columnHeader52.Text = "Знач. тока при P=Pmax, Imax, мА";
      this.columnHeader52.Width = 186;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.Edit_datch_davleniya_but);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel4.Location = new System.Drawing.Point(6, 185);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(1043, 21);
      this.panel4.TabIndex = 35;
      // 
      // Edit_datch_davleniya_but
      // 
      this.Edit_datch_davleniya_but.Dock = System.Windows.Forms.DockStyle.Right;
      this.Edit_datch_davleniya_but.Location = new System.Drawing.Point(776, 0);
      this.Edit_datch_davleniya_but.Name = "Edit_datch_davleniya_but";
      this.Edit_datch_davleniya_but.Size = new System.Drawing.Size(267, 21);
      this.Edit_datch_davleniya_but.TabIndex = 37;
      this.Edit_datch_davleniya_but.Text = "Настроить переменную давления";
      this.Edit_datch_davleniya_but.UseVisualStyleBackColor = true;
      this.Edit_datch_davleniya_but.Click += new System.EventHandler(this.Edit_datch_davleniya_but_Click);
      // 
      // Rasxod_groupBox
      // 
      this.Rasxod_groupBox.Controls.Add(this.Datch_Rasxoda_View);
      this.Rasxod_groupBox.Controls.Add(this.panel5);
      this.Rasxod_groupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.Rasxod_groupBox.Location = new System.Drawing.Point(0, 443);
      this.Rasxod_groupBox.Name = "Rasxod_groupBox";
      this.Rasxod_groupBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
      this.Rasxod_groupBox.Size = new System.Drawing.Size(1055, 212);
      this.Rasxod_groupBox.TabIndex = 34;
      this.Rasxod_groupBox.TabStop = false;
      this.Rasxod_groupBox.Text = "Объемного расхода";
      // 
      // Datch_Rasxoda_View
      // 
      this.Datch_Rasxoda_View.BackgroundImageTiled = true;
      this.Datch_Rasxoda_View.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader53,
            this.columnHeader151,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader56,
            this.columnHeader201,
            this.columnHeader203,
            this.columnHeader202});
      this.Datch_Rasxoda_View.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Datch_Rasxoda_View.FullRowSelect = true;
      this.Datch_Rasxoda_View.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.Datch_Rasxoda_View.HideSelection = false;
      listViewItem18.ToolTipText = "0";
      listViewItem19.ToolTipText = "1";
      listViewItem20.ToolTipText = "2";
      listViewItem21.ToolTipText = "3";
      this.Datch_Rasxoda_View.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22,
            listViewItem23,
            listViewItem24,
            listViewItem25});
      this.Datch_Rasxoda_View.Location = new System.Drawing.Point(6, 16);
      this.Datch_Rasxoda_View.Margin = new System.Windows.Forms.Padding(6);
      this.Datch_Rasxoda_View.MultiSelect = false;
      this.Datch_Rasxoda_View.Name = "Datch_Rasxoda_View";
      this.Datch_Rasxoda_View.Size = new System.Drawing.Size(1043, 169);
      this.Datch_Rasxoda_View.TabIndex = 37;
      this.Datch_Rasxoda_View.TileSize = new System.Drawing.Size(1, 1);
      this.Datch_Rasxoda_View.UseCompatibleStateImageBehavior = false;
      this.Datch_Rasxoda_View.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader15
      // 
      this.columnHeader15.Text = "";
      this.columnHeader15.Width = 10;
      // 
      // columnHeader53
      // 
      this.columnHeader53.Text = "Переменная";
      this.columnHeader53.Width = 80;
      // 
      // columnHeader151
      // 
      this.columnHeader151.Text = "Параметр";
      this.columnHeader151.Width = 105;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Источник";
      this.columnHeader5.Width = 90;
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "Нештатная ситуация";
      this.columnHeader6.Width = 120;
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "Расход,V, м3/ч";
      this.columnHeader7.Width = 90;
      // 
      // columnHeader56
      // 
      this.columnHeader56.Text = "Вес имп., В, л/имп";
      this.columnHeader56.Width = 110;
      // 
      // columnHeader201
      // 
      this.columnHeader201.Text = "Мин расход, Vmin, м3/ч";
      this.columnHeader201.Width = 131;
      // 
      // columnHeader203
      // 
      this.columnHeader203.Text = "Перех. расход, Vper, м3/ч";
      this.columnHeader203.Width = 142;
      // 
      // columnHeader202
      // 
      this.columnHeader202.Text = "Макс расход, Vmax, м3/ч";
      this.columnHeader202.Width = 140;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.Edit_datch_rasxoda_but);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel5.Location = new System.Drawing.Point(6, 185);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(1043, 21);
      this.panel5.TabIndex = 36;
      // 
      // Edit_datch_rasxoda_but
      // 
      this.Edit_datch_rasxoda_but.Dock = System.Windows.Forms.DockStyle.Right;
      this.Edit_datch_rasxoda_but.Location = new System.Drawing.Point(776, 0);
      this.Edit_datch_rasxoda_but.Name = "Edit_datch_rasxoda_but";
      this.Edit_datch_rasxoda_but.Size = new System.Drawing.Size(267, 21);
      this.Edit_datch_rasxoda_but.TabIndex = 38;
      this.Edit_datch_rasxoda_but.Text = "Настроить переменную расхода";
      this.Edit_datch_rasxoda_but.UseVisualStyleBackColor = true;
      this.Edit_datch_rasxoda_but.Click += new System.EventHandler(this.Edit_datch_rasxoda_but_Click);
      // 
      // DatchikiForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1055, 656);
      this.Controls.Add(this.Rasxod_groupBox);
      this.Controls.Add(this.groupBox10);
      this.Controls.Add(this.groupBox9);
      this.Name = "DatchikiForm";
      this.Text = "DatchikiForm";
      this.Load += new System.EventHandler(this.DatchikiForm_Load);
      this.groupBox9.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.groupBox10.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.Rasxod_groupBox.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
