/*
 * Stand-in for AntdUI: the typed event arguments and option enums that the window uses.
 */
namespace AntdUI
{
    public class IntEventArgs : EventArgs
    {
        public IntEventArgs(int value) { Value = value; }
        public int Value { get; }
    }

    public class DecimalEventArgs : EventArgs
    {
        public DecimalEventArgs(decimal value) { Value = value; }
        public decimal Value { get; }
    }

    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool value) { Value = value; }
        public bool Value { get; }
    }

    public delegate void IntEventHandler(object sender, IntEventArgs e);
    public delegate void DecimalEventHandler(object sender, DecimalEventArgs e);
    public delegate void BoolEventHandler(object sender, BoolEventArgs e);

    /// <summary>Which side of a button joins its neighbour.</summary>
    public enum TJoinMode { None, Left, Right }

    /// <summary>A button's colour scheme.</summary>
    public enum TTypeMini { Default, Primary, Warn, Error }

    public enum TAutoSize { None, Auto }
}
