/*
 * Drives the main window end to end through a rig: opening and closing a session from either
 * button, a port that cannot be opened, and full reads, writes and verifies of the 2048-byte
 * EEArray against the device. It also saves that array to a file and loads it again, and uses two
 * scripted devices, one that breaks the echo and one that never answers. Rig.Click only posts each
 * click, so every result is either waited for or read from a message box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
   /// <summary>
   /// A fixed seed makes each test's image reproducible, and seeds 1 to 4 keep the images distinct;
   /// 2048 bytes is the array length that the read and write tests count to.
   /// </summary>
   static byte[] RandomImage(int seed)
   {
      var image = new byte[2048];
      new Random(seed).NextBytes(image);
      return image;
   }

   /// <summary>
   /// restart sets the RST check box before the session is closed, and each case expects its own
   /// text in the receive box.
   /// </summary>
   [Theory]
   [InlineData(false, "CLOSED")]
   [InlineData(true, "RST")]
   public void SessionOpensOnPortOpeningAndClosesWithThePort(bool restart, string answer)
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         // Once a session is open, both the EEPROM menu and the close-session button must be
         // enabled.
         Assert.True(Rig.Ui(() => Rig.Get<ToolStripMenuItem>(rig.Form, "eEPROMToolStripMenuItem").Enabled && Rig.Get<Button>(rig.Form, "buttonCloseSession").Enabled));
         Rig.Ui(() => Rig.Get<CheckBox>(rig.Form, "checkBoxRST").Checked = restart);
         rig.Click("buttonCloseSession");
         // The click does not wait, so the port state is polled until the port closes.
         Rig.WaitFor(() => !rig.Form.MySerialPort.IsOpen);
         Assert.Equal("Соединение разорвано", rig.Status);
         Assert.Equal(answer, Rig.Ui(() => Rig.Get<TextBox>(rig.Form, "tBRecieveString").Text));
         Assert.Equal("Открыть порт", Rig.Ui(() => Rig.Get<Button>(rig.Form, "buttonOpenPort").Text));
      }
   }

   [Fact]
   public void PortButtonClosesAnOpenPortAndItsSession()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         // With a session open, the port button closes the port instead of opening it.
         rig.Click("buttonOpenPort");
         Rig.WaitFor(() => !rig.Form.MySerialPort.IsOpen);
         Assert.Equal("Открыть порт", Rig.Ui(() => Rig.Get<Button>(rig.Form, "buttonOpenPort").Text));
         Assert.Equal("Соединение разорвано", rig.Status);
         Assert.False(Rig.Ui(() => rig.Form.SessionOpen || Rig.Get<Button>(rig.Form, "buttonCloseSession").Enabled));
         // When the port closes, the rig's loop restarts the device, adding a line to ended and
         // making the com4 link again; only after that can a second session be opened.
         Rig.WaitFor(() => File.Exists(rig.Device("ended")) && File.Exists(rig.Device("com4")));
         rig.OpenSession();
      }
   }

   [Fact]
   public void PortThatCannotBeOpenedIsReported()
   {
      using (var rig = new Rig())
      {
         // The rig links only com4 in its folder, so a port named 9 cannot be opened.
         Rig.Ui(() => Rig.Get<TextBox>(rig.Form, "textBoxPortName").Text = "9");
         rig.Click("buttonOpenPort");
         Assert.StartsWith("Ошибка открытия порта", Rig.Box());
         Assert.False(rig.Form.MySerialPort.IsOpen);
      }
   }

   [Fact]
   public void ReadAllFillsEEArrayFromTheDevice()
   {
      byte[] image = RandomImage(1);
      using (var rig = new Rig(image))
      {
         rig.OpenSession();
         rig.Click("readAllEEPROMToolStripMenuItem1");
         // A SessionReadWriteEE of 0 marks the transfer as over, and the counter must also have
         // reached all 2048 bytes.
         Rig.WaitFor(() => rig.Form.SessionReadWriteEE == 0 && rig.Form.EEArrayCounterBytes == 2048);
         Assert.Equal(image, rig.Form.EEArray);
      }
   }

   [Fact]
   public void WriteAllPutsEEArrayIntoTheDevice()
   {
      byte[] image = RandomImage(2);
      using (var rig = new Rig())
      {
         rig.OpenSession();
         Rig.Ui(() => image.CopyTo(rig.Form.EEArray, 0));
         rig.Click("writeAllEEPROMToolStripMenuItem1");
         // Writing the whole array gets 60 seconds instead of the default 15.
         Rig.WaitFor(() => rig.Form.SessionReadWriteEE == 0 && rig.Form.EEArrayCounterBytes == 2048, 60);
         Assert.Equal(image, File.ReadAllBytes(rig.Device("eeprom.bin")));
      }
   }

   [Fact]
   public void VerifyComparesTheDeviceWithEEArray()
   {
      byte[] image = RandomImage(3);
      using (var rig = new Rig(image))
      {
         rig.OpenSession();
         Rig.Ui(() => image.CopyTo(rig.Form.EEArray, 0));
         rig.Click("verifyAllEEPROMToolStripMenuItem");
         Assert.Equal("Проверка удачна", Rig.Box());
         // XOR with 0xFF flips every bit of one byte, so the array differs from the device
         // whatever random value was there.
         Rig.Ui(() => rig.Form.EEArray[0x5A7] ^= 0xFF);
         rig.Click("verifyAllEEPROMToolStripMenuItem");
         Assert.Equal("Проверка не удачна", Rig.Box());
      }
   }

   [Fact]
   public void ImageIsSavedAndOpenedAgain()
   {
      byte[] image = RandomImage(4);
      using (var rig = new Rig())
      {
         string file = rig.Device("settings.srv");
         Rig.Ui(() => image.CopyTo(rig.Form.EEArray, 0));
         // This item saves EEArray to the file chosen in the dialog, as the length and contents
         // checked below show.
         rig.Click("readAllEEPROMToolStripMenuItem");
         Rig.FileDialog(file);
         Rig.WaitFor(() => File.Exists(file) && new FileInfo(file).Length == 2048);
         Assert.Equal(image, File.ReadAllBytes(file));

         // The array is cleared first, so the equality checked later can only come from the file.
         Rig.Ui(() => Array.Clear(rig.Form.EEArray, 0, 2048));
         // This item loads the file back into EEArray; the form title ending in the file name
         // marks the load as done.
         rig.Click("writeAllEEPROMToolStripMenuItem");
         Rig.FileDialog(file);
         Rig.WaitFor(() => rig.Form.Text.EndsWith(file));
         Assert.Equal(image, rig.Form.EEArray);
      }
   }

   [Fact]
   public void WriteWhoseEchoDiffersIsReported()
   {
      // a device that echoes each command: byte 4 of the answer is 0, not the byte written
      using (var rig = new Rig(fakeDevice: "printf 'RDY\\r'; head -c 6 > /dev/null; printf 'OPEN\\r'; exec cat\n"))
      {
         rig.OpenSession();
         // Address 0 is written with 0, which matches the echoed 0. The first mismatch is
         // therefore at address 1, where 0x55 is written, and the error names address 00 01.
         Rig.Ui(() => { rig.Form.EEArray[0] = 0; rig.Form.EEArray[1] = 0x55; });
         rig.Click("writeAllEEPROMToolStripMenuItem1");
         Assert.Equal("Ошибка записи в ЕЕПРОМ по адресу-00 01 ", Rig.Box());
         Assert.Equal(0, rig.Form.SessionReadWriteEE);
      }
   }

   [Fact]
   public void ReadWithoutAnswerTimesOut()
   {
      // After the handshake this device throws away everything it receives, so the read never gets
      // a reply.
      using (var rig = new Rig(fakeDevice: "printf 'RDY\\r'; head -c 6 > /dev/null; printf 'OPEN\\r'; exec cat > /dev/null\n"))
      {
         rig.OpenSession();
         rig.Click("readAllEEPROMToolStripMenuItem1");
         // The first box, the read error at address 00 00, gets up to 10 seconds to appear; a
         // second box then names the byte that was awaited.
         Assert.Equal("Ошибка чтения из ЕЕПРОМ по адресу-00 00 ", Rig.Box(10));
         Assert.Equal("Ожидание байта в команде от сигн-и номер-0", Rig.Box());
         Assert.Equal(0, rig.Form.SessionReadWriteEE);
      }
   }
}
