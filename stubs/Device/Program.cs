// Stand-in for the siren controller: speaks the configurator's protocol on
// standard input and output (socat puts it behind the pseudo-terminal com4).
// Arguments: the EEPROM image file (2048 bytes, made and filled with 0xFF when
// missing) and the state file (line 1: the 19 state bytes 2..20 of the 0x3A
// answer, line 2: the 8 UID bytes, numbers apart by spaces).
using System;
using System.IO;
using System.Text;

namespace Device
{
  static class Program
  {
    const int EESize = 2048;
    const int CommandSize = 50;

    static Stream input = Console.OpenStandardInput();
    static Stream output = Console.OpenStandardOutput();

    static int Main(string[] args)
    {
       string imageFile = args.Length > 0 ? args[0] : "eeprom.bin";
       string stateFile = args.Length > 1 ? args[1] : "state.txt";
       byte[] ee = new byte[EESize];
       byte[] clock = new byte[3];
       if (File.Exists(imageFile))
       {
          Array.Copy(File.ReadAllBytes(imageFile), ee, EESize);
       }
       else
       {
          for (int i = 0; i < EESize; i++) ee[i] = 0xFF;
          File.WriteAllBytes(imageFile, ee);
       }

       SendText("RDY");
       int pilots = 0;
       while (pilots < 6)
       {
          int b = input.ReadByte();
          if (b < 0) return 0;
          pilots = (b == 0x31) ? pilots + 1 : 0;
       }
       SendText("OPEN");

       byte[] command = new byte[CommandSize];
       while (Read(command))
       {
          if (Xor(command) != command[49])
             continue;
          byte[] answer = new byte[CommandSize];
          int address = command[0] * 256 + command[1];
          answer[0] = command[0];
          answer[1] = command[1];
          answer[48] = command[48];
          switch (command[48])
          {
             case 0x38:
                for (int i = 0; i < 32; i++)
                   answer[4 + i] = (address + i < EESize) ? ee[address + i] : (byte)0xFF;
                break;
             case 0x39:
                if (address < EESize)
                {
                   ee[address] = command[2];
                   File.WriteAllBytes(imageFile, ee);
                   answer[4] = ee[address];
                }
                break;
             case 0x32:
                SendText("CLOSED");
                input.CopyTo(Stream.Null);
                return 0;
             case 0x33:
                SendText("RST");
                input.CopyTo(Stream.Null);
                return 0;
             case 0x3A:
                StateLine(stateFile, 0, 19).CopyTo(answer, 2);
                break;
             case 0x0B:
                StateLine(stateFile, 1, 8).CopyTo(answer, 0);
                break;
             case 0x08:
                Array.Copy(command, 7, clock, 0, 3);
                clock.CopyTo(answer, 7);
                break;
             case 0x3F:
                Console.Error.WriteLine("TU " + command[0] + " " + command[1]);
                break;
             default:
                continue;
          }
          answer[49] = Xor(answer);
          output.Write(answer, 0, CommandSize);
          output.Flush();
       }
       return 0;
    }

    static void SendText(string text)
    {
       byte[] bytes = Encoding.ASCII.GetBytes(text + "\r");
       output.Write(bytes, 0, bytes.Length);
       output.Flush();
    }

    static bool Read(byte[] buffer)
    {
       int count = 0;
       while (count < buffer.Length)
       {
          int n = input.Read(buffer, count, buffer.Length - count);
          if (n <= 0) return false;
          count += n;
       }
       return true;
    }

    static byte Xor(byte[] command)
    {
       byte crc = 0;
       for (int i = 0; i < 49; i++) crc ^= command[i];
       return crc;
    }

    static byte[] StateLine(string stateFile, int line, int count)
    {
       byte[] bytes = new byte[count];
       string[] lines = File.Exists(stateFile) ? File.ReadAllLines(stateFile) : new string[0];
       if (line < lines.Length)
       {
          string[] numbers = lines[line].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
          for (int i = 0; i < count && i < numbers.Length; i++)
             bytes[i] = byte.Parse(numbers[i]);
       }
       return bytes;
    }
  }
}
