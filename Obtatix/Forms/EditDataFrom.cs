/*
 * Builds an edit form at run time from rows that a caller adds one at a time. Labels stack down
 * the left; text boxes, combo boxes, date pickers and sub-labels stack down the right, each kind
 * in its own fixed-size array with a public counter. Each text box carries an input type plus min
 * and max, which CheckAndWriteFields uses to check numbers, lengths, IP addresses and a matching
 * password pair. After adding every row, the caller calls SHOW_form, which sizes the form, shows
 * the instance held in ModuleClass.EditDataFrom and stores the save callback. Save copies
 * validated values back to linked ListView subitems or labels, runs the callback and disposes the
 * form; Cancel and closing dispose without writing.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace Obtatix.Forms
{
    public partial class EditDataFrom : Form
    {
        /// <summary>
        /// Each array holds count_strok (20) slots, so at most 20 of each kind can be added; each
        /// ADD_ method indexes by its counter, and a 21st call goes past the end of the array.
        /// </summary>
        public EditDataFrom()
        {
            ST_Labels = new Labels[count_strok];
            ST_Text_Boxes = new Text_boxes[count_strok];
            ST_Combo_Boxes = new Combo_boxes[count_strok];
            ST_Date_time = new Date_time[count_strok];
            ST_Sub_Labels = new Labels[count_strok];
            // The label column starts 25 px down and the input column starts 20 px down, and both
            // step by 23 px, so each label sits 5 px below its input row.
            Top_labels = 25;
            Top_TextBox_and_ComboBox = count_strok;
            InitializeComponent();
        }
        /// <summary>
        /// The callback runs only after every field passes validation and has been written back, so
        /// it sees the edited values in the ListView or labels. The form then clears the shared
        /// reference and disposes itself.
        /// </summary>
        private void Save_but_Click(Object sender, EventArgs e)
        {
            if (CheckAndWriteFields(sender, e))
            {
                MAke_but_OK(sender, e);
                ModuleClass.EditDataFrom = null;
                this.Dispose();
            }
        }
        /// <summary>
        /// number_Box is the zero-based order in which text boxes were added. This overload changes
        /// only the type and keeps the min and max already stored for that slot.
        /// </summary>
        public void Change_type_input(Int32 number_Box, System.Int32 type_input)
        {
             ST_Text_Boxes[number_Box].type_input = type_input;
        }
        /// <summary>
        /// Sets the type and its bounds together. This is needed for the range and length types,
        /// because slots left unset have min and max of 0, and a type 1 box with those bounds
        /// accepts only 0.
        /// </summary>
        public void Change_type_input(Int32 number_Box, System.Int32 type_input, System.Single min,System.Single max)
        {
            ST_Text_Boxes[number_Box].type_input = type_input;
            ST_Text_Boxes[number_Box].min = min;
            ST_Text_Boxes[number_Box].max = max;
        }
        /// <summary>
        /// Checks every field first and writes back only after all of them pass, so a rejected form
        /// changes nothing. The first failure shows a message and returns false. Disabled text
        /// boxes are skipped in the checks but still copied back later.
        /// </summary>
        private Boolean CheckAndWriteFields(Object sender, EventArgs e)
        {
            // Both start empty, so a form with no new-password box and no repeat box passes the
            // match check below.
            String New_Password = "";
            String repite_Password = "";

            for (Int32 count = 0; count < Text_boxes_Count; count++)
            {
                if ((ST_Text_Boxes[count].texts.Enabled))
                {
                    // Type 3 is the only type allowed to be empty at this step. It still fails its
                    // length check if min is above 0.
                    if ((ST_Text_Boxes[count].type_input != 3)&&(ST_Text_Boxes[count].texts.Text==""))
                    {
                        MessageBox.Show("Заполнены не все поля");
                        return false;
                    }
                        switch (ST_Text_Boxes[count].type_input)
                    {
                        case 1:
                            try
                            {
                                Single result = (Single)Convert.ToDouble(ST_Text_Boxes[count].texts.Text);
                                if ((result > ST_Text_Boxes[count].max) || (result < ST_Text_Boxes[count].min))
                                {
                                    MessageBox.Show("Введенное значение '" + ST_Text_Boxes[count].texts.Text + "' находиться вне диапазона (" + ST_Text_Boxes[count].min.ToString() + ", " + ST_Text_Boxes[count].max.ToString() + ")");
                                    return false;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Введено некорректное значение: " + ST_Text_Boxes[count].texts.Text);
                                return false;
                            }
                            break;
                        case 3:// Пароль старый
                            // Length checks compare character counts against the float bounds.
                            // With min 4 and max 8, "abc" (3) fails and "abcd" (4) passes.
                            if ((ST_Text_Boxes[count].texts.Text.Length > ST_Text_Boxes[count].max) || (ST_Text_Boxes[count].texts.Text.Length < ST_Text_Boxes[count].min))
                            {
                                MessageBox.Show("Старый пароль состоит не менее " + ST_Text_Boxes[count].min.ToString() + " и не более " + ST_Text_Boxes[count].max.ToString() + " символов");
                                return false;
                            }
                            break;
                        case 4:// Пароль новый
                            New_Password = ST_Text_Boxes[count].texts.Text;
                            if ((New_Password.Length > ST_Text_Boxes[count].max) || (New_Password.Length < ST_Text_Boxes[count].min))
                            {
                                MessageBox.Show("Новый пароль должен состоять не менее " + ST_Text_Boxes[count].min.ToString() + " и не более " + ST_Text_Boxes[count].max.ToString() + " символов");
                                return false;
                            }
                            break;
                        case 5:// Повтор Пароля
                            // Only stored here; the comparison with New_Password happens after the
                            // loop, so the order of the two boxes on the form does not matter.
                            repite_Password = ST_Text_Boxes[count].texts.Text;
                            break;
                        case 6:
                            try
                            {
                                // Parse throws on text it cannot read. On success the box text is
                                // replaced with the address's ToString form, and that normalised
                                // text is what gets copied to the linked subitem.
                                var ip = IPAddress.Parse(ST_Text_Boxes[count].texts.Text);
                                ST_Text_Boxes[count].texts.Text = ip.ToString();
                            }
                            catch
                            {
                                MessageBox.Show("Не верно введен IP адрес");
                                return false;
                            }
                            break;
                        case 7:
                            if ((ST_Text_Boxes[count].texts.Text.Length > ST_Text_Boxes[count].max) || (ST_Text_Boxes[count].texts.Text.Length < ST_Text_Boxes[count].min))
                            {
                                MessageBox.Show("Новый логин должен состоять не менее " + ST_Text_Boxes[count].min.ToString() + " и не более " + ST_Text_Boxes[count].max.ToString() + " символов");
                                return false;
                            }
                            break;
                        case 8:
                            if ((ST_Text_Boxes[count].texts.Text.Length > ST_Text_Boxes[count].max) || (ST_Text_Boxes[count].texts.Text.Length < ST_Text_Boxes[count].min))
                            {
                                MessageBox.Show("Домен должен состоять не менее " + ST_Text_Boxes[count].min.ToString() + " и не более " + ST_Text_Boxes[count].max.ToString() + " символов");
                                return false;
                            }
                            break;
                        case 9:
                            if ((ST_Text_Boxes[count].texts.Text.Length > ST_Text_Boxes[count].max) || (ST_Text_Boxes[count].texts.Text.Length < ST_Text_Boxes[count].min))
                            {
                                MessageBox.Show("Значение должно состоять не менее " + ST_Text_Boxes[count].min.ToString() + " и не более " + ST_Text_Boxes[count].max.ToString() + " символов");
                                return false;
                            }
                            break;
                    }
                }
            }

            // Compares the last type 4 and the last type 5 values seen. If several boxes share a
            // type, earlier ones are overwritten.
            if (New_Password != repite_Password)
            {
                MessageBox.Show("Пароли не совпадают");
                return false;
            }
            else
            {
                for (Int32 count = 0; count < Combo_boxes_Count; count++)
                {
                    // Disabled combo boxes may stay empty. Enabled ones must have some text,
                    // either typed or selected.
                    if ((ST_Combo_Boxes[count].boxes.Text == "") && (ST_Combo_Boxes[count].boxes.Enabled == true))
                    {
                        MessageBox.Show("Заполнены не все поля");
                        return false;
                    }
                }
                // Запись в листвью из textbox
                for (Int32 count = 0; count < Text_boxes_Count; count++)
                {
                    // Only boxes created with a subitem have ListViewSubs set. Plain text boxes
                    // are shown but never written anywhere by this form.
                    if (ST_Text_Boxes[count].ListViewSubs != null)
                        ST_Text_Boxes[count].ListViewSubs.Text = ST_Text_Boxes[count].texts.Text;
                }
                // Запись в листвью и лэйбл из combobox
                for (Int32 count = 0; count < Combo_boxes_Count; count++)
                {
                    // A combo box gets a subitem or a label from the overload that created it, and
                    // the value goes to whichever is set.
                    if (ST_Combo_Boxes[count].ListViewSubs != null)
                        ST_Combo_Boxes[count].ListViewSubs.Text = ST_Combo_Boxes[count].boxes.Text;
                    if (ST_Combo_Boxes[count].Labels != null)
                        ST_Combo_Boxes[count].Labels.Text = ST_Combo_Boxes[count].boxes.Text;
                }
                return true;
            }
        }

        //=====================================Конец работы Кнопок====================================================
        public DateTimePicker ADD_datetime(DateTimePicker get_datetime)
        {
            // The caller supplies the picker, so its value and format stay as configured. Only its
            // vertical place and height are set here. Left and width are set later in SHOW_form.
            ST_Date_time[Datetime_Count].Datetime = get_datetime;
            ST_Date_time[Datetime_Count].Datetime.Top = Top_TextBox_and_ComboBox;
            ST_Date_time[Datetime_Count].Datetime.Height = 13;
            Group_Box.Controls.Add(ST_Date_time[Datetime_Count].Datetime);
            Datetime_Count++;
            // Every input-column control moves the shared cursor by 23 px, so date pickers, text
            // boxes, combo boxes and sub-labels form one stack in the order they are added.
            Top_TextBox_and_ComboBox += 23;
            return ST_Date_time[Datetime_Count - 1].Datetime;
        }
        public System.Windows.Forms.TextBox ADD_textbox(System.String text)
        {
            // A new TextBox is created in the slot at the current counter. The typed overloads
            // fill type_input, min, max and ListViewSubs in that same slot before calling here, so
            // that they line up with this box.
            ST_Text_Boxes[Text_boxes_Count].texts = new System.Windows.Forms.TextBox();
            ST_Text_Boxes[Text_boxes_Count].texts.Top = Top_TextBox_and_ComboBox;
            ST_Text_Boxes[Text_boxes_Count].texts.Height = 13;
            ST_Text_Boxes[Text_boxes_Count].texts.Text = text;
            Group_Box.Controls.Add(ST_Text_Boxes[Text_boxes_Count].texts);
            Text_boxes_Count++;
            Top_TextBox_and_ComboBox += 23;
            return ST_Text_Boxes[Text_boxes_Count - 1].texts;
        }
        public System.Windows.Forms.TextBox ADD_textbox(System.Windows.Forms.ListViewItem.ListViewSubItem subitem)
        {
            // Type 0 gets no check other than being non-empty. It is set explicitly so that this
            // box does not depend on what was stored in the slot before.
            ST_Text_Boxes[Text_boxes_Count].ListViewSubs = subitem;
            ST_Text_Boxes[Text_boxes_Count].type_input = 0;
            return ADD_textbox(subitem.Text);
        }
        public System.Windows.Forms.Label ADD_Sub_Label(System.String text)
        {
            ST_Sub_Labels[Sub_Label_Count].labels = new System.Windows.Forms.Label();
            // The 5 px offset lines the sub-label text up with the label column, which runs 5 px
            // below the input rows.
            ST_Sub_Labels[Sub_Label_Count].labels.Top = Top_TextBox_and_ComboBox + 5;
            ST_Sub_Labels[Sub_Label_Count].labels.Height = 13;
            ST_Sub_Labels[Sub_Label_Count].labels.Text = text;
            Group_Box.Controls.Add(ST_Sub_Labels[Sub_Label_Count].labels);
            Sub_Label_Count++;
            Top_TextBox_and_ComboBox += 23;
            return ST_Sub_Labels[Sub_Label_Count - 1].labels;
        }
        public System.Windows.Forms.TextBox ADD_IP_textbox(System.Windows.Forms.ListViewItem.ListViewSubItem subitem)
        {
            // Type 6 makes Save parse the text as an IP address and rewrite it in normalised form
            // before copying it to the subitem.
            ST_Text_Boxes[Text_boxes_Count].ListViewSubs = subitem;
            ST_Text_Boxes[Text_boxes_Count].type_input = 6;
            return ADD_textbox(subitem.Text);
        }
        public System.Windows.Forms.TextBox ADD_textbox(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, System.Single min, System.Single max)
        {
            ST_Text_Boxes[Text_boxes_Count].ListViewSubs = subitem;
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 1;
            return ADD_textbox(subitem.Text);
        }
        public System.Windows.Forms.TextBox ADD_textbox(System.String text, System.Single min, System.Single max)
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 1;
            return ADD_textbox(text);
        }

        /// <summary>
        /// Type 9 is a plain length check. The text box looks like any other; only the validation
        /// message differs from types 7 and 8.
        /// </summary>
        public System.Windows.Forms.TextBox ADD_textboxSimvol(System.String text, System.Single min, System.Single max)
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 9;
            return ADD_textbox(text);
        }
        public System.Windows.Forms.TextBox ADD_pass_OLD_textbox(System.String text, System.Single min, System.Single max)//старый пароль
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 3;
            System.Windows.Forms.TextBox new_textbox = ADD_textbox(text);
            // The password boxes for types 3, 4 and 5 mask input with '*'. The login box for type
            // 7 does not.
            new_textbox.PasswordChar = '*';
            return new_textbox;
        }
        public System.Windows.Forms.TextBox ADD_pass_NEW_textbox(System.String text, System.Single min, System.Single max)//Новый пароль
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 4;
            System.Windows.Forms.TextBox new_textbox = ADD_textbox(text);
            new_textbox.PasswordChar = '*';
            return new_textbox;
        }

        public System.Windows.Forms.TextBox ADD_pass_NEW_login(System.String text, System.Single min, System.Single max)//Новый логин
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 7;
            return ADD_textbox(text);
        }
        

        public System.Windows.Forms.TextBox ADD_pass_REPITE_textbox(System.String text, System.Single min, System.Single max)//Повторный пароль
        {
            ST_Text_Boxes[Text_boxes_Count].min = min;
            ST_Text_Boxes[Text_boxes_Count].max = max;
            ST_Text_Boxes[Text_boxes_Count].type_input = 5;
            System.Windows.Forms.TextBox new_textbox = ADD_textbox(text);
            new_textbox.PasswordChar = '*';
            return new_textbox;
        }
        public System.Windows.Forms.ComboBox ADD_combobox(System.String[] Items, System.Int32 count, System.Boolean can_modif, System.Windows.Forms.ListViewItem.ListViewSubItem subitem)
        {
            // The subitem is stored first because the three-argument overload fills the same slot
            // and then increments the counter.
            ST_Combo_Boxes[Combo_boxes_Count].ListViewSubs = subitem;
            return ADD_combobox(Items, count, can_modif, subitem.Text);
        }// Включить в combobox и запись в ListView
        public System.Windows.Forms.ComboBox ADD_combobox(System.String[] Items, System.Int32 count, System.Boolean can_modif, System.Windows.Forms.Label lab)
        {
            ST_Combo_Boxes[Combo_boxes_Count].Labels = lab;
            return ADD_combobox(Items, count, can_modif, lab.Text);
        }// Включить в combobox и запись в Label
        public System.Windows.Forms.ComboBox ADD_combobox(System.String[] Items, System.Int32 count, System.Boolean can_modif, String text)
        {
            // No write-back target is set here. When called directly, ListViewSubs and Labels keep
            // their slot defaults, so Save writes nothing for this box.
            ST_Combo_Boxes[Combo_boxes_Count].boxes = new System.Windows.Forms.ComboBox();
            ST_Combo_Boxes[Combo_boxes_Count].boxes.Height = 13;
            // When can_modif is false, the list style limits the box to its items. Otherwise free
            // text can also be typed.
            if (!can_modif)
            {
                ST_Combo_Boxes[Combo_boxes_Count].boxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            }
            else
                ST_Combo_Boxes[Combo_boxes_Count].boxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            ST_Combo_Boxes[Combo_boxes_Count].boxes.Top = Top_TextBox_and_ComboBox;
            // Only the first count entries of Items are added, so count must not exceed
            // Items.Length.
            for (Int32 count_get = 0; count_get < count; count_get++)
                ST_Combo_Boxes[Combo_boxes_Count].boxes.Items.Add(Items[count_get]);
            Group_Box.Controls.Add(ST_Combo_Boxes[Combo_boxes_Count].boxes);
            // Text is set after the items are added, so that in list style it can select a
            // matching item.
            ST_Combo_Boxes[Combo_boxes_Count].boxes.Text = text;
            Combo_boxes_Count++;
            Top_TextBox_and_ComboBox += 23;
            return ST_Combo_Boxes[Combo_boxes_Count - 1].boxes;
        }

        public System.Windows.Forms.Label ADD_label(System.String text)
        {
            // Labels use their own counter and cursor, separate from the input column. Label n
            // pairs visually with the nth input-column control only if the caller adds them in
            // step.
            ST_Labels[Labels_Count].labels = new System.Windows.Forms.Label();
            System.Windows.Forms.Label return_label = ST_Labels[Labels_Count].labels;
            ST_Labels[Labels_Count].labels.Left = 5;
            ST_Labels[Labels_Count].labels.Top = Top_labels;
            // AutoSize makes Width follow the text. SHOW_form reads these widths to place the
            // input column.
            ST_Labels[Labels_Count].labels.AutoSize = true;
            ST_Labels[Labels_Count].labels.Text = text;
            Group_Box.Controls.Add(ST_Labels[Labels_Count].labels);
            Labels_Count++;
            Top_labels += 23;
            return return_label;
        }
        /// <summary>
        /// Must be called after every row is added, because it sizes the form from the counts and
        /// widths at this moment. Rows added later are not laid out.
        /// </summary>
        public void SHOW_form(String name_form, System.EventHandler Event_but_OK)
        {
            Group_Box.Text = name_form;
            // The height comes from the label column only. With three labels, Top_labels is 25 +
            // 3×23 = 94, so the form is 169 px tall.
            Height = Top_labels + 75;

            Int32 MAX_WIDTH = 0;
            Int32 count = 0;
            for (count = 0; count < Labels_Count; count++)
            {
                if (ST_Labels[count].labels.Width > MAX_WIDTH)
                    MAX_WIDTH = ST_Labels[count].labels.Width;
            }
            // The input column gets a fixed 250 px beyond the widest label. For example, with a
            // widest label of 100, the form is 350 wide, inputs start at 115 and are 220 wide.
            this.Width = MAX_WIDTH + 250;

            for (count = 0; count < Combo_boxes_Count; count++)
            {
                ST_Combo_Boxes[count].boxes.Left = MAX_WIDTH + 5 + 10;
                ST_Combo_Boxes[count].boxes.Width = this.Width - ST_Combo_Boxes[count].boxes.Left - 15;
            }
            for (count = 0; count < Text_boxes_Count; count++)
            {
                ST_Text_Boxes[count].texts.Left = MAX_WIDTH + 5 + 10;
                ST_Text_Boxes[count].texts.Width = this.Width - ST_Text_Boxes[count].texts.Left - 15;
            }

            for (count = 0; count < Sub_Label_Count; count++)
            {
                ST_Sub_Labels[count].labels.Left = MAX_WIDTH + 5 + 10;
                ST_Sub_Labels[count].labels.Width = this.Width - ST_Sub_Labels[count].labels.Left - 15;
            }
            for (count = 0; count < Datetime_Count; count++)
            {
                ST_Date_time[count].Datetime.Left = MAX_WIDTH + 5 + 10;
                ST_Date_time[count].Datetime.Width = this.Width - ST_Date_time[count].Datetime.Left - 15;
            }

            // Each button is centred in its half of Width − 6. With Width 350, the half is 172,
            // Save (143 wide) goes to (172 − 143) / 2 = 14, and Cancel (140 wide) goes to 172 +
            // (344 − 312) / 2 = 188.
            Save_but.Left = (Int32)(((((this.Width - 6) / 2.0) - Save_but.Width) / 2.0));
            Cancel_but.Left = (Int32)(((this.Width - 6) / 2.0) + (((this.Width - 6) - ((this.Width - 6) / 2.0 + Cancel_but.Width)) / 2.0));
            // The 10 px is added after the controls and buttons are placed, so it only widens the
            // frame and does not shift anything.
            this.Width = this.Width + 10;
            // Shows the instance held in ModuleClass.EditDataFrom, not necessarily this, so the
            // caller must have stored this form there first.
            ModuleClass.EditDataFrom.Show();
            // Save_but_Click invokes this handler.
            MAke_but_OK = Event_but_OK;
        }
        
        private void EDITDATAFORM_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clears the shared reference so that ModuleClass no longer points to a disposed form,
        /// then disposes without writing any values back.
        /// </summary>
        private void Cancel_but_Click(object sender, EventArgs e)
        {
            ModuleClass.EditDataFrom = null;
            this.Dispose();
        }

        /// <summary>
        /// Closing by the window frame goes through the same path as Cancel, so the shared
        /// reference is cleared in that case too.
        /// </summary>
        private void EditDataFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cancel_but_Click(null,null);
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true. The base Form then
        /// releases the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
