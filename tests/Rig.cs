// Test rig: Form1 on a UI thread of its own, with the device stand-in (or a
// fake device given as shell lines) behind com4 in a fresh working folder.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test uses one rig in a using block. A rig changes the process's current directory and
/// shares the single UI thread, so tests must not run in parallel, which the assembly attribute
/// above ensures.
/// </summary>
public sealed class Rig : IDisposable
{
   /// <summary>
   /// The first line is the state the device reports, 19 numbers; the second line holds the eight
   /// values that the UID test expects as 1:2:3:4-5:6:7:8.
   /// </summary>
   public const string State = "23 5 12 3 11 9 1 0 0 4 17 51 56 48 1 5 1 1 0\n1 2 3 4 5 6 7 8\n";
   /// <summary>
   /// The one control on the UI thread through which every rig marshals its calls.
   /// </summary>
   static Control invoker;
   readonly string home = Environment.CurrentDirectory;
   readonly Process deviceLoop;
   public readonly string Folder = Path.Combine(Path.GetTempPath(), "sirena-" + Guid.NewGuid().ToString("N"));
   public readonly Form1 Form;

   /// <summary>
   /// Starts a background STA thread with a message loop for all forms. Reading Handle forces the
   /// control's window to exist so Invoke works, and the event keeps invoker from being used before
   /// then.
   /// </summary>
   static Rig()
   {
      var ready = new ManualResetEvent(false);
      Control control = null;
      var thread = new Thread(() =>
      {
         control = new Control();
         IntPtr handle = control.Handle;
         ready.Set();
         Application.Run();
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.IsBackground = true;
      thread.Start();
      ready.WaitOne();
      invoker = control;
   }

   public Rig(byte[] image = null, string fakeDevice = null)
   {
      string device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
      Directory.CreateDirectory(Folder);
      File.WriteAllText(Path.Combine(Folder, "state.txt"), State);
      // Without a scripted device, the shell runs Device.exe on eeprom.bin and state.txt in this
      // folder.
      File.WriteAllText(Path.Combine(Folder, "device.sh"), fakeDevice ?? "exec mono " + device + " eeprom.bin state.txt\n");
      if (image != null)
         File.WriteAllBytes(Path.Combine(Folder, "eeprom.bin"), image);
      // socat, the script and the paths com4, device.log and ended are all relative, so the folder
      // becomes the current directory.
      Environment.CurrentDirectory = Folder;
      // Mono's file dialogs start in the folder of the last one, which an earlier rig has deleted
      typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Folder });
      // setsid gives the loop its own process group, so Dispose can end bash, socat and the device
      // together. socat makes a raw pty without echo, linked as com4, and with wait-slave starts
      // device.sh only once the port is opened. The device's stderr goes to device.log, and after
      // each exit the loop writes a line to ended and makes a new com4.
      deviceLoop = Process.Start(new ProcessStartInfo("setsid", "bash -c \"while true; do socat PTY,link=com4,raw,echo=0,wait-slave EXEC:'bash device.sh' 2>> device.log; echo >> ended; done\"") { UseShellExecute = false });
      // The form must not be created before the link exists.
      WaitFor(() => File.Exists("com4"));
      Form = Ui(() => { var form = new Form1(); form.Show(); return form; });
   }

   public static T Ui<T>(Func<T> function)
   {
      return (T)invoker.Invoke(function);
   }

   public static void Ui(Action action)
   {
      invoker.Invoke(action);
   }

   /// <summary>
   /// Does not wait for the action: a click may open a modal message box, and an Invoke would block
   /// until that box closed.
   /// </summary>
   public static void Post(Action action)
   {
      invoker.BeginInvoke(action);
   }

   public static T Get<T>(object owner, string name)
   {
      // Reads an instance field of any visibility by name; if no field has that name, GetField
      // returns null and the call throws.
      return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
   }

   public static void Click(object owner, string name)
   {
      object item = Get<object>(owner, name);
      // Anything that is not a Button must be a ToolStripItem here.
      Post(() => { if (item is Button) ((Button)item).PerformClick(); else ((ToolStripItem)item).PerformClick(); });
   }

   public void Click(string name)
   {
      Click(Form, name);
   }

   public static bool Until(Func<bool> condition, int seconds)
   {
      var watch = Stopwatch.StartNew();
      // The condition runs on the UI thread, so it reads form state without races. A condition
      // that is already true returns at once, and false comes only after the time limit.
      while (!Ui(condition))
      {
         if (watch.Elapsed.TotalSeconds > seconds)
            return false;
         Thread.Sleep(20);
      }
      return true;
   }

   public static void WaitFor(Func<bool> condition, int seconds = 15)
   {
      Assert.True(Until(condition, seconds), "condition not met in time");
   }

   public string Status
   {
      get { return Ui(() => Get<ToolStripStatusLabel>(Form, "LabelSessionStatus").Text); }
   }

   public string Device(string file)
   {
      return Path.Combine(Folder, file);
   }

   public void OpenSession()
   {
      // The port button opens the port and the session follows, so both the flag and the status
      // text must agree.
      Click("buttonOpenPort");
      WaitFor(() => Form.SessionOpen && Status == "Соединение установлено");
   }

   static Form[] Boxes()
   {
      return Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray());
   }

   // Waits for a message box, closes it and gives its text.
   public static string Box(int seconds = 15)
   {
      WaitFor(() => Boxes().Length > 0, seconds);
      Form box = Boxes()[0];
      // The text is read from a private field of the box form.
      string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
      box.Invoke(new Action(box.Close));
      // Waiting until the box is gone keeps the next call from finding the same box.
      WaitFor(() => !Boxes().Contains(box));
      return text;
   }

   // Fills the open or save dialog that the program shows with a file name and accepts it.
   public static void FileDialog(string fileName)
   {
      Func<Form> shown = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
      WaitFor(() => shown() != null);
      Form dialog = Ui(shown);
      // The file name goes into the dialog's editable combo box.
      Ui(() => dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName);
      Post(() => ((Button)dialog.AcceptButton).PerformClick());
      // A dialog still open after 5 seconds means the name was refused, and the text of the
      // resulting message box becomes the failure message.
      if (!Until(() => !dialog.Visible, 5))
         Assert.Fail(Box());
   }

   public void Dispose()
   {
      // Boxes are closed first, because an open modal box would keep the UI thread busy with it
      // instead of the steps below.
      while (Boxes().Length > 0)
         Box();
      Ui(() =>
      {
         foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray())
            form.Close();
      });
      if (Ui(() => Form.SessionOpen && Form.MySerialPort.IsOpen))
      {
         // A running EEPROM transfer gets 2 seconds to end before the session is closed.
         Until(() => Form.SessionReadWriteEE == 0, 2);
         Click("buttonCloseSession");
         Until(() => !Form.MySerialPort.IsOpen, 3);
      }
      // If the port is still open at this point, the port button closes it.
      if (Ui(() => Form.MySerialPort.IsOpen))
         Click("buttonOpenPort");
      WaitFor(() => !Form.MySerialPort.IsOpen);
      Ui(() => Form.Close());
      // The minus before the id sends the signal to the whole process group that setsid started.
      Process.Start("kill", "-TERM -- -" + deviceLoop.Id).WaitForExit();
      // The working directory is restored before its folder is deleted, along with everything the
      // device wrote there.
      Environment.CurrentDirectory = home;
      Directory.Delete(Folder, true);
   }
}
