// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement: only the enum members the program uses.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>系列の種類（描画するのは Line, Column, Pie）</summary>
    public enum SeriesChartType
    {
        Line = 3,
        Column = 10,
        Pie = 17,
    }

    /// <summary>点のマーカー</summary>
    public enum MarkerStyle
    {
        None = 0,
        Square = 1,
        Circle = 2,
        Triangle = 4,
    }

    /// <summary>軸ラベルの自動調整（保持するだけ）</summary>
    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
        IncreaseFont = 1,
        DecreaseFont = 2,
        LabelsAngleStep30 = 8,
        WordWrap = 64,
    }

    /// <summary>軸タイトルの向き（保持するだけ）</summary>
    public enum TextOrientation
    {
        Auto = 0,
        Horizontal = 1,
        Stacked = 4,
    }
}
