// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// Only the enumeration values that CALNEDOR's code names are here, plus the default of each.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary> Whether an axis is shown; Auto shows it when a series uses it. </summary>
    public enum AxisEnabled
    {
        Auto,
        True,
        False
    }

    /// <summary> The Y axis a series is drawn against. </summary>
    public enum AxisType
    {
        Primary,
        Secondary
    }

    /// <summary> Kind of the X values of a series; DateTime values are OLE automation dates. </summary>
    public enum ChartValueType
    {
        Auto,
        DateTime
    }

    /// <summary> How a series is drawn. </summary>
    public enum SeriesChartType
    {
        Line
    }

    /// <summary> Background fill of the chart. </summary>
    public enum GradientStyle
    {
        None,
        LeftRight
    }

    /// <summary> Line style of a grid. </summary>
    public enum ChartDashStyle
    {
        Solid,
        Dot,
        Dash
    }

    /// <summary> How automatic intervals are picked. ZedGraph aims at a fixed number of steps whatever the size. </summary>
    public enum IntervalAutoMode
    {
        VariableCount,
        FixedCount
    }

    /// <summary> Unit to which a user cursor snaps. </summary>
    public enum DateTimeIntervalType
    {
        Auto,
        Number,
        Seconds
    }

    /// <summary> Kind of element that a hit test looks for or found. </summary>
    public enum ChartElementType
    {
        Nothing,
        DataPoint
    }
}
