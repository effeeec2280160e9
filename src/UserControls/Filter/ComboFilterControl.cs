/*
 * Pairs a check box with a drop-down list to make one filter. The check box state is the filter's
 * Enabled flag, and the events part enables or disables the list to match it. CreateList refills
 * the list. Reset moves the list back to its first item and clears the check box.
 */
namespace App.UserControls.Filter
{
    //コンボボックスフィルターコントロール
    public partial class ComboFilterControl : System.Windows.Forms.UserControl
    {
        //選択中のアイテム
        public object Item => ItemCmb.SelectedItem;
        //有効・無効
        public bool Enabled
        {
            get
            {
                // Reads the check box, not the control's own enabled state; setting it raises
                // CheckedChanged, which enables or disables the list.
                return EnableChk.Checked;
            }
            set
            {
                EnableChk.Checked = value;
            }
        }

        //コンストラクタ
        public ComboFilterControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();
        }

        //リセット
        public void Reset()
        {
            //コンボボックスが空でなければ先頭を選択
            if(ItemCmb.Items.Count > 0)
            {
                ItemCmb.SelectedIndex = 0;
            }
            //無効にする
            Enabled = false;
        }

        //リスト設定
        public void CreateList(object[] list)
        {
            // Clearing, filling and selecting are wrapped in one delegate so they run on the UI
            // thread, whichever thread calls CreateList.
            System.Windows.Forms.MethodInvoker d = delegate () {
                //リストのクリア
                ItemCmb.Items.Clear();
                //リストの追加
                ItemCmb.Items.AddRange(list);
                //コンボボックスが空でなければ先頭を選択
                if(ItemCmb.Items.Count > 0)
                {
                    ItemCmb.SelectedIndex = 0;
                }
            };
            if(InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the delegate.
                Invoke(d);
            }
            else
            {
                d();
            }
        }
    }
}
