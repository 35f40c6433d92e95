/*
 * Sets up a window whose child controls are wired to each other once it loads. The form raises
 * save events, and each one refreshes the list and the display, which read the current records.
 * Picking a row in the list loads that record into the form and its images into the video control.
 * Closing needs a Yes answer, then shuts down devices and video before ClosingForm is raised.
 */
using GaltaTra.Core;
using GaltaTra.U_Control;

namespace GaltaTra.Weight;

public partial class ChengZhong : Form {
    public ChengZhong() {
        InitializeComponent();

        BindEvents();
    }

    private void BindEvents() {
        // Wiring waits for Load, and the video load is awaited only after every handler is
        // attached.
        Load += async (s, e) => { await BindControlsEventsAsync(); };
        FormClosing += (sender, e) => {
            // Any answer other than Yes cancels the close and leaves devices and video open.
            if (LorlenoUtils.ShowQuestionMessage("是否退出称重系统界面？") != DialogResult.Yes) {
                e.Cancel = true;
            } else {
                ClosingControls();
                ClosingForm?.Invoke();
            }
        };
    }

    private async Task BindControlsEventsAsync() {
        BindWeighingList();
        BindWeighingForm();
        ucWeighingDisplay.Bind();
        await ucVideo.LoadVideoAsync();
    }

    private void BindWeighingForm() {
        ucWeighingForm.LoadDevices();
        ucWeighingForm.SuccessWeighingTemp += model => {
            // Direction "入库物料" picks the receivings list; any other value picks deliveries.
            ucWeighingList.RefreshList(model.Direction == "入库物料" ? ListCategory.ReceivingsUnCompleted : ListCategory.DeliveriesUnCompleted);
            ucWeighingDisplay.Bind();
        };
        ucWeighingForm.SuccessWeighing += model => {
            ucWeighingList.RefreshList(model.Direction == "入库物料" ? ListCategory.ReceivingsCompleted : ListCategory.DeliveriesCompleted);
            ucWeighingDisplay.Bind();
            // Empty paths clear the shown images.
            ucVideo.LoadImage("", "");
            OnRefresh?.Invoke();
        };
        ucWeighingForm.CapturePicturesAsync += ucVideo.CapturePicturesAsync;
        ucWeighingForm.OnRefreshUI += () => {
            ucWeighingList.RefreshList();
            ucWeighingDisplay.Bind();
            ucVideo.LoadImage("", "");
        };
        // Plate numbers recognised by the video control are pushed into the form.
        ucVideo.OnRecognitionLoaded += ucWeighingForm.BindPlateNumberRecognition;
    }


    private void BindWeighingList() {
        ucWeighingList.OnSelected += model => {
            ucWeighingForm.SelectWeighingTemp(model);
            ucVideo.LoadImage(model.Image1, model.Image2);
        };
        ucWeighingList.OnOperating += () => {
            ucWeighingForm.ResetUI();
            ucVideo.LoadImage("", "");
        };
        ucWeighingList.OnUnCompletedDeleted += () => { ucWeighingDisplay.BindUnCompleted(); };
        ucWeighingList.OnCompletedEdited += () => { OnRefresh?.Invoke(); };
        ucWeighingList.OnCompletedDeleted += () => {
            OnRefresh?.Invoke();
            ucWeighingDisplay.BindCompleted();
        };
    }

    private void ClosingControls() {
        ucWeighingForm.CloseDevices();
        ucVideo.CloseVideo();
    }

    /// <summary>
    /// Raised when completed records are saved, edited or deleted.
    /// </summary>
    public event Action? OnRefresh;
    public event Action? ClosingForm;
}
