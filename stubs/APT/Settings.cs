// Stand-in for the Thorlabs APT ActiveX controls: the controllers the stand-ins find. They are
// the [aptmotorN] sections of the device stand-ins' settings (Libraries/devices.conf beside the
// program, or the file VALTEVIO_DEVICES_CONF names): name is the motor control on the form that
// a real control is bound to by its serial number, serial the controller's serial number, speed
// its maximum velocity in position units per second.
using System;
using System.Globalization;
using System.IO;

namespace APT
{
    internal class Settings
    {
        public int Serial;
        public float Speed;

        /// <summary>
        /// The controller bound to the control named name, or null when none is.
        /// </summary>
        public static Settings Find(string name)
        {
            string file = Environment.GetEnvironmentVariable("VALTEVIO_DEVICES_CONF");
            if (string.IsNullOrEmpty(file)) file = Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), "Libraries", "devices.conf");
            if (!File.Exists(file)) return null;

            Settings found = null, section = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.StartsWith("["))
                {
                    if (found != null) break;
                    section = line.StartsWith("[aptmotor") ? new Settings() : null;
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section == null || eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (key == "name" && value == name) found = section;
                else if (key == "serial") section.Serial = int.Parse(value, CultureInfo.InvariantCulture);
                else if (key == "speed") section.Speed = float.Parse(value, CultureInfo.InvariantCulture);
            }
            return found;
        }
    }
}
