/*
 * Provides two list-panel rows for editing one record's name: UserSettingControl for UserData,
 * which adds a default checkbox, and CategorySettingControl for CategoryData. Each constructor
 * keeps the object returned by Clone, or a new record when given null, and shows its name in the
 * text box. The Data getter writes the text box back into that kept record before returning it.
 * Edited and CheckedChanged fire only once SetEvent has been called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using App.Data;

namespace App.UserControls
{
	/// <summary>
	/// ユーザー設定入力用コントローラー
	/// </summary>
    public class UserSettingControl : Common.UserControls.ListPanelItem
    {
        #region イベント

        /// <summary>
        /// Raised with this control as sender on every name text change, but only after SetEvent
        /// has wired it.
        /// </summary>
        public event EventHandler Edited;

        public event EventHandler CheckedChanged;

		#endregion

		#region プロパティ

		protected UserData m_data;
        /// <summary>
        /// データ
        /// </summary>
        public UserData Data
        {
            get
            {
                // The name is synced only when Data is read, so until then m_data.Name still holds
                // the constructor's value.
                m_data.Name = NameTxb.Text;
                return m_data;
            }
        }

        /// <summary>
        /// 番号
        /// </summary>
        public int No
        {
            get
            {
                // Strips the "No." prefix and parses the rest, so "No.12" gives 12 and the initial
                // "No.0" gives 0; any other label text makes int.Parse throw.
                return int.Parse(NoLbl.Text.Replace("No.", ""));
            }
            set
            {
                NoLbl.Text = string.Format("No.{0}", value);
            }
        }

        /// <summary>
        /// 読取専用
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return NameTxb.ReadOnly;
            }
            set
            {
                NameTxb.ReadOnly = value;
            }
        }

        /// <summary>
        /// デフォルト
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return DefaultChk.Checked;
            }
            set
            {
                DefaultChk.Checked = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected UserSettingControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public UserSettingControl(UserData data) : this()
        {
            if (data == null)
            {
                // A null argument still yields a record, so the Data getter never dereferences
                // null.
                m_data = new UserData();
            }
            else
            {
                m_data = data.Clone();
            }
            NameTxb.Text = m_data.Name;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// イベント追加
        /// </summary>
        public void SetEvent()
        {
            // Wiring happens here rather than in the constructor, so the constructor's
            // NameTxb.Text assignment raises no Edited; each call adds another handler, so call it
            // once.
            NameTxb.TextChanged += (sender, e) =>
            {
                Edited?.Invoke(this, new EventArgs());
            };
            DefaultChk.CheckedChanged += (sender, e) =>
            {
                CheckedChanged?.Invoke(this, new EventArgs());
            };
        }

		#endregion

        #region コンポーネント

        private IContainer components = null;

        private Label NoLbl;
        private TextBox NameTxb;
        private CheckBox DefaultChk;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NameTxb is anchored left and right so it stretches with the row width, while DefaultChk
        /// is anchored right and stays at the row's right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.NoLbl = new Label();
            this.NameTxb = new TextBox();
            this.DefaultChk = new CheckBox();
            this.SuspendLayout();
            // 
            // NoLbl
            // 
            this.NoLbl.Font = new Font("メイリオ", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.NoLbl.Location = new Point(3, 0);
            this.NoLbl.Name = "NoLbl";
            this.NoLbl.Size = new Size(75, 50);
            this.NoLbl.TabIndex = 0;
            this.NoLbl.Text = "No.0";
            this.NoLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NameTxb
            // 
            this.NameTxb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.NameTxb.Font = new Font("メイリオ", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.NameTxb.Location = new Point(84, 8);
            this.NameTxb.Name = "NameTxb";
            this.NameTxb.Size = new Size(405, 36);
            this.NameTxb.TabIndex = 1;
            // 
            // DefaultChk
            // 
            this.DefaultChk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.DefaultChk.AutoSize = true;
            this.DefaultChk.Font = new Font("メイリオ", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.DefaultChk.Location = new Point(494, 10);
            this.DefaultChk.Name = "DefaultChk";
            this.DefaultChk.Size = new Size(126, 32);
            this.DefaultChk.TabIndex = 2;
            this.DefaultChk.Text = "デフォルト";
            this.DefaultChk.UseVisualStyleBackColor = true;
            // 
            // UserSettingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.DefaultChk);
            this.Controls.Add(this.NameTxb);
            this.Controls.Add(this.NoLbl);
            this.Name = "UserSettingControl";
            this.Size = new Size(623, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

	}

	/// <summary>
	/// カテゴリー設定入力用コントローラー
	/// </summary>
	public class CategorySettingControl : Common.UserControls.ListPanelItem
	{
		#region イベント

		public event EventHandler Edited;

		#endregion

		#region プロパティ

		protected CategoryData m_data;
		/// <summary>
		/// データ
		/// </summary>
		public CategoryData Data
		{
			get
			{
				// As in UserSettingControl, the text box is copied into the record only when Data
				// is read.
				m_data.Name = NameTxb.Text;
				return m_data;
			}
		}

		/// <summary>
		/// 番号
		/// </summary>
		public int No
		{
			get
			{
				// Same round trip as the No setter below: "No.3" parses to 3, and any other format
				// throws.
				return int.Parse(NoLbl.Text.Replace("No.", ""));
			}
			set
			{
				NoLbl.Text = string.Format("No.{0}", value);
			}
		}

		/// <summary>
		/// 読取専用
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return NameTxb.ReadOnly;
			}
			set
			{
				NameTxb.ReadOnly = value;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 標準コンストラクタ
		/// </summary>
		protected CategorySettingControl() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data"></param>
		public CategorySettingControl(CategoryData data) : this()
		{
			if (data == null)
			{
				m_data = new CategoryData();
			}
			else
			{
				m_data = data.Clone();
			}
			NameTxb.Text = m_data.Name;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// イベント追加
		/// </summary>
		public void SetEvent()
		{
			// Only the name box is watched, since this row has no checkbox and so no
			// CheckedChanged event.
			NameTxb.TextChanged += (sender, e) =>
			{
				Edited?.Invoke(this, new EventArgs());
			};
		}

		#endregion

		#region コンポーネント

		private IContainer components = null;

		private Label NoLbl;
		private TextBox NameTxb;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.NoLbl = new Label();
			this.NameTxb = new TextBox();
			this.SuspendLayout();
			// 
			// NoLbl
			// 
			this.NoLbl.Font = new Font("メイリオ", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.NoLbl.Location = new Point(3, 0);
			this.NoLbl.Name = "NoLbl";
			this.NoLbl.Size = new Size(75, 50);
			this.NoLbl.TabIndex = 0;
			this.NoLbl.Text = "No.0";
			this.NoLbl.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// NameTxb
			// 
			this.NameTxb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.NameTxb.Font = new Font("メイリオ", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.NameTxb.Location = new Point(84, 8);
			this.NameTxb.Name = "NameTxb";
			this.NameTxb.Size = new Size(405, 36);
			this.NameTxb.TabIndex = 1;
			// 
			// CategorySettingControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.NameTxb);
			this.Controls.Add(this.NoLbl);
			this.Name = "CategorySettingControl";
			this.Size = new Size(500, 50);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
