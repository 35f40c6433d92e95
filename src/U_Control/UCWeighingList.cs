/*
 * Shows four weighing lists on tab pages: incoming and outgoing, each split into uncompleted and
 * completed. It passes their events up through five events of its own. All four lists are filled
 * when the control loads and again on each RefreshList call, which can also switch to a chosen
 * tab.
 */
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.U_Control
{
    /// <summary>
    /// 过磅列表
    /// </summary>
    public partial class UCWeighingList : UserControl
    {
        #region 附加属性

        /// <summary>
        /// Raised with the chosen record when a row in either uncompleted list is selected; the
        /// completed lists are not wired to it.
        /// </summary>
        public event Action<WeighingTemp> OnSelected; // 选中
        public event Action? OnOperating; //运行中
        public event Action? OnUnCompletedDeleted; //未完成已删除
        public event Action? OnCompletedEdited; //已完成已修改
        public event Action? OnCompletedDeleted; //已完成已删除

        #endregion

        public UCWeighingList()
        {
            InitializeComponent();

            BindEvents();
        }

        #region 方法

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            this.Load += (sender, e) =>
            {
                // 绑定数据
                BindSource();
            };

            // 子控件运行中
            ucReceivingsUnCompleted.OnOperating += () => { OnOperating?.Invoke(); };
            // All four children report through the same parent event, so a subscriber cannot tell
            // which list raised it.
            ucDeliveriesUnCompleted.OnOperating += () => { OnOperating?.Invoke(); };
            ucReceivingsCompleted.OnOperating += () => { OnOperating?.Invoke(); };
            ucDeliveriesCompleted.OnOperating += () => { OnOperating?.Invoke(); };

            // 子控件选中未完成
            ucReceivingsUnCompleted.OnSelected += (model) => { OnSelected?.Invoke(model); };
            ucDeliveriesUnCompleted.OnSelected += (model) => { OnSelected?.Invoke(model); };

            // 子控件已修改
            ucReceivingsCompleted.OnEdited += () => { OnCompletedEdited?.Invoke(); };
            ucDeliveriesCompleted.OnEdited += () => { OnCompletedEdited?.Invoke(); };

            // 子控件已删除
            ucReceivingsUnCompleted.OnDeleted += () => { OnUnCompletedDeleted?.Invoke(); };
            ucDeliveriesUnCompleted.OnDeleted += () => { OnUnCompletedDeleted?.Invoke(); };
            ucReceivingsCompleted.OnDeleted += () => { OnCompletedDeleted?.Invoke(); };
            ucDeliveriesCompleted.OnDeleted += () => { OnCompletedDeleted?.Invoke(); };
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindSource()
        {
            // Binds each child in turn and leaves the selected tab unchanged.
            ucReceivingsUnCompleted.BindSource();
            ucReceivingsCompleted.BindSource();
            ucDeliveriesUnCompleted.BindSource();
            ucDeliveriesCompleted.BindSource();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        public void RefreshList(ListCategory? category = null)
        {
            // 绑定数据
            BindSource();

            // 选中指定 TabPage
            if (category != null)
            {
                // Every list was already bound above. Each case selects the matching tab and binds
                // that list again, and a completed case also rebinds its uncompleted partner. For
                // example, DeliveriesCompleted shows the completed outgoing tab and binds both
                // outgoing lists a second time.
                switch (category)
                {
                    case ListCategory.ReceivingsUnCompleted:
                        tabWeighingList.SelectedTab = tabReceivingsUnCompleted;
                        ucReceivingsUnCompleted.BindSource();
                        return;

                    case ListCategory.ReceivingsCompleted:
                        tabWeighingList.SelectedTab = tabReceivingsCompleted;
                        ucReceivingsUnCompleted.BindSource();
                        ucReceivingsCompleted.BindSource();
                        return;

                    case ListCategory.DeliveriesUnCompleted:
                        tabWeighingList.SelectedTab = tabDeliveriesUnCompleted;
                        ucDeliveriesUnCompleted.BindSource();
                        return;

                    case ListCategory.DeliveriesCompleted:
                        tabWeighingList.SelectedTab = tabDeliveriesCompleted;
                        ucDeliveriesUnCompleted.BindSource();
                        ucDeliveriesCompleted.BindSource();
                        return;
                }
            }

            // Reached when no category is passed or the value matches no case: the first tab is
            // selected and all four lists are bound again.
            tabWeighingList.SelectedTab = tabReceivingsUnCompleted;
            // 绑定数据
            BindSource();
        }

        #endregion
    }
}
