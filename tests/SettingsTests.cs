/*
 * Exercises the settings window against the device. It reads and writes single bytes from the
 * parameter lists, writes and reads back the SMS PIN, sets the clock and shows the UID. It also
 * checks the warnings given for a missing session, no selection or bad input. Select switches the
 * tab, selects a row on the UI thread and returns the item, whose sub-item texts Row then reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class SettingsTests
{
   static FormEdit OpenSettings(Rig rig)
   {
      rig.Click("editToolStripMenuItem");
      Rig.WaitFor(() => rig.Form.fEdit != null && rig.Form.fEdit.Visible);
      return rig.Form.fEdit;
   }

   static ListViewItem Select(FormEdit edit, int tab, int row)
   {
      return Rig.Ui(() =>
      {
         edit.tabControl1.SelectedIndex = tab;
         // Tab 0 lists the parameters, and any other tab lists the system parameters.
         ListViewItem item = (tab == 0 ? edit.listViewParameters : edit.listViewSysParams).Items[row];
         item.Selected = true;
         return item;
      });
   }

   static string[] Row(ListViewItem item)
   {
      return Rig.Ui(() => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
   }

   [Fact]
   public void ReadByteShowsTheDeviceValueInItsRow()
   {
      // Every byte is 0xFF except one, so a value of 0x5A can only come from address 0x405.
      byte[] image = Enumerable.Repeat((byte)0xFF, 2048).ToArray();
      image[0x405] = 0x5A;
      using (var rig = new Rig(image))
      {
         rig.OpenSession();
         FormEdit edit = OpenSettings(rig);
         ListViewItem item = Select(edit, 1, 5);
         // Row 5 of the system list shows number 6 and address 0405, with the value shown as 0 in
         // decimal and 00 in hex before any read.
         Assert.Equal(new[] { "6", "0405", "0", "00 " }, Row(item));
         Rig.Click(edit, "buttonReadByte");
         // 0x5A reads back as 90 in the decimal column and as 5A in the hex column.
         Rig.WaitFor(() => item.SubItems[2].Text == "90");
         Assert.Equal("5A ", Row(item)[3]);
      }
   }

   [Fact]
   public void WriteBytePutsTheValueIntoTheDevice()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         FormEdit edit = OpenSettings(rig);
         // Row 0x23 of the parameter list is address 0x23 in the device file, as the last check
         // shows.
         ListViewItem item = Select(edit, 0, 0x23);
         // 170 is 0xAA.
         Rig.Ui(() => Rig.Get<TextBox>(edit, "textBoxValue").Text = "170");
         Rig.Click(edit, "buttonWriteByte");
         Rig.WaitFor(() => item.SubItems[2].Text == "170");
         Assert.Equal("AA ", Row(item)[3]);
         Assert.Equal(0xAA, File.ReadAllBytes(rig.Device("eeprom.bin"))[0x23]);
      }
   }

   [Fact]
   public void PinIsWrittenAndReadBack()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         FormEdit edit = OpenSettings(rig);
         TextBox pin = Rig.Get<TextBox>(edit, "textBoxSMSPinCod");
         Rig.Ui(() => pin.Text = "1234");
         Rig.Click(edit, "buttonWriteSMSPinCod");
         Assert.Equal("Пин код успешно записан в устройство!", Rig.Box());
         // The four PIN characters are stored as ASCII at 0x400 to 0x403 on the device.
         Assert.Equal("1234", Encoding.ASCII.GetString(File.ReadAllBytes(rig.Device("eeprom.bin")), 0x400, 4));

         // Both the text box and those array bytes are cleared, so a PIN that shows up again must
         // have come from the device.
         Rig.Ui(() => { pin.Text = ""; Array.Clear(rig.Form.EEArray, 0x400, 4); });
         Rig.Click(edit, "buttonReadSMSPinCod");
         Rig.WaitFor(() => pin.Text == "1234");
      }
   }

   [Fact]
   public void ClockIsSetToNow()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         Rig.Click(OpenSettings(rig), "buttonSetTime");
         Match time = Regex.Match(Rig.Box(), @"^Установлено время - (\d+):(\d+):(\d+)$");
         Assert.True(time.Success);
         var set = new TimeSpan(int.Parse(time.Groups[1].Value), int.Parse(time.Groups[2].Value), int.Parse(time.Groups[3].Value));
         // The time that was set may be at most 15 seconds before now.
         Assert.InRange((DateTime.Now.TimeOfDay - set).TotalSeconds, 0, 15);
      }
   }

   [Fact]
   public void UidIsShown()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         Rig.Click(OpenSettings(rig), "buttonUID");
         // The eight values come from the second line of Rig.State.
         Assert.Equal("UID - 1:2:3:4-5:6:7:8", Rig.Box());
      }
   }

   [Fact]
   public void MistakesAreWarnedAndNothingIsSent()
   {
      using (var rig = new Rig())
      {
         FormEdit edit = OpenSettings(rig);
         Select(edit, 0, 7);
         // Before a session is open, even a read is refused.
         Rig.Click(edit, "buttonReadByte");
         Assert.Equal("Соединение с устройством не установлено", Rig.Box());

         rig.OpenSession();
         Rig.Ui(() => edit.listViewParameters.SelectedItems.Clear());
         // With no row selected, a write is refused.
         Rig.Click(edit, "buttonWriteByte");
         Assert.Equal("Не выбран параметр", Rig.Box());

         Select(edit, 0, 7);
         // An empty value and 256 each give a warning.
         foreach (string value in new[] { "", "256" })
         {
            Rig.Ui(() => Rig.Get<TextBox>(edit, "textBoxValue").Text = value);
            Rig.Click(edit, "buttonWriteByte");
            Assert.NotEmpty(Rig.Box());
         }
         Rig.Ui(() => Rig.Get<TextBox>(edit, "textBoxSMSPinCod").Text = "12a4");
         Rig.Click(edit, "buttonWriteSMSPinCod");
         Assert.Equal("Пин код - четыре цифры", Rig.Box());

         Assert.Equal(0, rig.Form.SessionReadWriteEE);
         // Two bytes that add up to 0 must both still be 0.
         Assert.Equal(0, rig.Form.EEArray[7] + rig.Form.EEArray[0x400]);
         // The rig gave no image and the device file is still all 0xFF, so no write reached the
         // device.
         Assert.All(File.ReadAllBytes(rig.Device("eeprom.bin")), b => Assert.Equal(0xFF, b));
      }
   }
}
