// The meter stand-in's state: what both the IEC and the DLMS side answer from and write to.
using System;
using System.Collections.Generic;

namespace MeterStandIn
{
    public class MeterState
    {
        public string Serial = "12345678";
        public string Password = "12345678";
        public TimeSpan ClockOffset = TimeSpan.Zero;
        public DateTime Now { get { return DateTime.Now + ClockOffset; } }
        public int DemandPeriod = 15;
        public int ProfilePeriod = 15;
        /// <summary>Maker code of the IEC identification ("MKL", "KHL", ...): which driver's dialect is spoken.</summary>
        public string Maker = "MKL";
        /// <summary>Register values by OBIS code ("1.8.0", "1.8.1", ... "2.8.0", "5.8.0", "1.6.0" ...).</summary>
        public Dictionary<string, double> Registers = new Dictionary<string, double>
        {
            { "1.8.0", 12345.678 }, { "1.8.1", 6000.100 }, { "1.8.2", 4000.200 }, { "1.8.3", 2345.378 },
            { "2.8.0", 321.500 }, { "2.8.1", 150.250 }, { "2.8.2", 100.125 }, { "2.8.3", 71.125 },
            { "5.8.0", 1111.111 }, { "6.8.0", 22.222 }, { "7.8.0", 33.333 }, { "8.8.0", 444.444 },
            { "1.6.0", 12.345 }, { "2.6.0", 1.234 },
        };
        /// <summary>Callarex tariff zones (96.50..96.52: weekday, Saturday, Sunday; hhmm per change, padded with 9)
        /// and structures (96.60..96.62: the tariff of each zone, padded with 0).</summary>
        public string[] TariffZones = { "00000600170022009999999999999999", "00000600170022009999999999999999", "00009999999999999999999999999999" };
        public string[] TariffStructures = { "31230000", "31230000", "30000000" };
        /// <summary>Demand resets (E2 1.6.0): their count and times, newest first.</summary>
        public int ResetCount = 2;
        public List<DateTime> ResetTimes = new List<DateTime> { DateTime.Now.Date.AddDays(1 - DateTime.Now.Day), DateTime.Now.Date.AddDays(1 - DateTime.Now.Day).AddMonths(-1) };
        /// <summary>Load-profile record of one capture time: computed from the time, so every read agrees.</summary>
        public double[] ProfileValues(DateTime t)
        {
            double m = (t - new DateTime(2000, 1, 1)).TotalMinutes / ProfilePeriod;
            return new double[] { (m % 97) / 10.0, (m % 13) / 100.0, (m % 31) / 100.0, (m % 7) / 100.0 };
        }
    }
}
