/*
 * Holds one CNC command with its code, length, tolerance and dimension from the start or end. It
 * tells subscribers through PropertyChanged whenever a property is set.
 */
using System.ComponentModel;

namespace SydeBex.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        private CncCommand command;
        /// <summary>
        /// Starts as an empty string, so an instance from the parameterless constructor reports ""
        /// rather than null until the code is assigned.
        /// </summary>
        private string commandCode = "";
        private double commandLength;
        private double dimensionFromStartEnd;
        private double commandTolerance;

        public CncCommandInfo()
        {
        }

        /// <summary>
        /// Writes the fields directly, so no PropertyChanged is raised. Note that
        /// dimensionFromStartEnd comes before commandLength in the parameter order.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength,
            double commandTolerance)
        {
            this.command = command;
            this.commandCode = commandCode;
            this.dimensionFromStartEnd = dimensionFromStartEnd;
            this.commandLength = commandLength;
            this.commandTolerance = commandTolerance;
        }

        public CncCommand Command
        {
            get => command;
            // Each setter raises the event even if the new value equals the old one. nameof keeps
            // the reported name matching the property.
            set { command = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Command))); }
        }

        public string CommandCode
        {
            get => commandCode;
            set { commandCode = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandCode))); }
        }

        public double DimensionFromStartEnd
        {
            get => dimensionFromStartEnd;
            set { dimensionFromStartEnd = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DimensionFromStartEnd))); }
        }

        public double CommandTolerance
        {
            get => commandTolerance;
            set { commandTolerance = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandTolerance))); }
        }

        public double CommandLength
        {
            get => commandLength;
            set { commandLength = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandLength))); }
        }
        /// <summary>
        /// Stays null until a handler subscribes. The setters' ?. lets properties be set with no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
