/*
 * A NumericUpDown that accepts arithmetic in its text box. Operator keys are let through. When the
 * edit text is validated, or focus is lost after typing, the text is evaluated as an expression,
 * rounded, clamped and stored as Value before normal validation runs. The remaining overrides
 * adjust editing state and text box width for Mono.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Common.UserControls
{
    /// <summary>
    /// 計算式入力可能な数値入力コントロール
    /// </summary>
    /// <remarks>「1200+340」のように数値と + - * / ( ) で入力された式を計算し、その結果を値とします。</remarks>
    public class FormulaNumericControl : NumericUpDown
    {
        #region 定数

        /// <summary>
        /// 式に使える記号
        /// </summary>
        protected const string OPERATORS = "+-*/() ";

        #endregion

        #region メソッド

        /// <summary>
        /// 入力された式を計算して値に設定する
        /// </summary>
        protected override void ValidateEditText()
        {
            try
            {
                // DataTable.Compute evaluates the text as a data column expression, e.g.
                // "1200+340" gives 1540.
                decimal result = Convert.ToDecimal(new DataTable().Compute(Text, null));
                // Rounds before clamping: with DecimalPlaces 0, Minimum 0 and Maximum 1000, "10/3"
                // gives 3 and "2000" gives 1000.
                Value = Math.Max(Minimum, Math.Min(Maximum, Math.Round(result, DecimalPlaces)));
            }
            catch (Exception)
            {
                // 式として計算できない場合は通常の数値入力として扱う
            }
            // Still runs after a failed expression, so ordinary number text goes through the usual
            // parsing.
            base.ValidateEditText();
        }

        /// <summary>
        /// 表示を更新したら利用者の編集待ちに戻す
        /// </summary>
        /// <remarks>Monoは表示が変わらない更新の後、次の入力を編集と見なさないため。</remarks>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        /// <summary>
        /// 入力欄を上下ボタンに重ならない幅にする
        /// </summary>
        /// <remarks>Monoは入力欄を上下ボタンの下まで広げるため、右寄せの値が隠れる。</remarks>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Relies on Controls[0] being the up/down buttons and Controls[1] the text box, so the
            // text box ends where the buttons begin.
            Controls[1].Width = Controls[0].Left;
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォーカスを失ったら入力された式を計算する
        /// </summary>
        /// <remarks>MonoはValidateEditTextを通さずに数値として読み直すため、式が失われる。</remarks>
        protected override void OnLostFocus(EventArgs e)
        {
            // Only re-evaluates when the user has typed; moving focus alone leaves the value as it
            // is.
            if (UserEdit) ValidateEditText();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 式に使う記号の入力を許可する
        /// </summary>
        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            // Returning early skips the base handler, which would otherwise reject these
            // characters; space is included so "1 + 2" can be typed.
            if (OPERATORS.IndexOf(e.KeyChar) >= 0) return;
            base.OnTextBoxKeyPress(source, e);
        }

        #endregion
    }
}
