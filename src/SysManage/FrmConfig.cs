/*
 * A modal settings dialog that edits the shared application configuration. When the form loads, it
 * fills the serial-port lists and copies GlobalConsts.AppConfig, or a fresh empty configuration,
 * into the controls. Save checks the input, copies the controls back into that same object, writes
 * it through ConfigHelper, publishes it to GlobalConsts.AppConfig and closes with OK. One instance
 * is shared through Instance. The instrument helper dialog can refill only the instrument section.
 */
using GaltaTra.Core;
using GaltaTra.Devices.Video;
using GaltaTra.Instruments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.SysManage;

public partial class FrmConfig : Form
{
    /// <summary>
    /// Parallel arrays: index i joins one camera row's brand, address and channel. LoadVideos and
    /// Save walk them by index, so all three must keep the same length and order.
    /// </summary>
    private readonly ComboBox[] _videoBrands;
    private readonly TextBox[] _videoIPAddresses;
    private readonly TextBox[] _videoChannels;

    /// <summary>
    /// Set on every Load. Save edits its sections in place, so when it came from
    /// GlobalConsts.AppConfig, the global object sees the edits before WriteConfig runs.
    /// </summary>
    private AppConfiguration _appConfig;

    /// <summary>
    /// 单例
    /// </summary>
    public static FrmConfig Instance { get; } = new FrmConfig();

    /// <summary>
    /// The arrays are built after InitializeComponent, because the row controls are null until the
    /// designer code creates them.
    /// </summary>
    private FrmConfig()
    {
        InitializeComponent();
        _videoBrands = new[] { cmbVideoBrand1, cmbVideoBrand2, cmbVideoBrand3 };
        _videoIPAddresses = new[] { txtVideoIPAddress1, txtVideoIPAddress2, txtVideoIPAddress3 };
        _videoChannels = new[] { txtVideoChannel1, txtVideoChannel2, txtVideoChannel3 };
        BindEvents();
    }

    private void BindEvents()
    {
        // The port lists are filled before LoadConfig, because the SelectedItem assignments there
        // only pick entries already in the lists.
        Load += (sender, e) => { LoadPortNames(); LoadConfig(); };
        btnSave.Click += (sender, e) => Save();
        btnInstrumentHelp.Click += (s, e) => InstrumentHelp();
    }

    private void LoadPortNames()
    {
        var portNames = SerialPort.GetPortNames();
        cmbPortName.Items.Clear();
        cmbPortName.Items.AddRange(portNames);
        cmbTrafficLightPortName.Items.Clear();
        // The leading empty entry lets the user pick no traffic-light port. Save then stores an
        // empty PortName.
        cmbTrafficLightPortName.Items.Add(string.Empty);
        cmbTrafficLightPortName.Items.AddRange(portNames);
    }

    private void LoadConfig()
    {
        // The fallback fills every section, so the loaders below and the in-place writes in Save
        // have objects to dereference.
        _appConfig = GlobalConsts.AppConfig ?? new()
        {
            Client = new(),
            Remote = new(),
            Instrument = new(),
            Videos = new(),
            TrafficLight = new(),
            UserNames = new()
        };
        LoadClient(_appConfig.Client);
        LoadRemote(_appConfig.Remote);
        LoadInstrument(_appConfig.Instrument);
        LoadVideos(_appConfig.Videos);
        cmbTrafficLightPortName.SelectedItem = _appConfig.TrafficLight?.PortName;
        txtUserNames.Text = string.Join(",", _appConfig.UserNames ?? new());
    }

    private void LoadClient(ClientConfiguration config)
    {
        txtCustomer.Text = config.CustomerName;
        txtLocation.Text = config.Location;
        txtPoundRoom.Text = config.PoundRoom;
    }

    private void LoadRemote(RemoteConfiguration config)
    {
        txtRemoteUrl.Text = config.RemoteUrl;
        ckbNetworkEnabled.Checked = config.Enabled;
    }

    private void LoadInstrument(InstrumentOptions config)
    {
        // The combo items are strings, so numbers are turned into text to match. For example,
        // BaudRate 9600 selects the "9600" entry.
        cmbPortName.SelectedItem = config.PortName;
        cmbBaudRate.SelectedItem = config.BaudRate.ToString();
        // The Parity list order None, Odd, Even, Mark, Space matches the enum values 0 to 4, so
        // the index is the enum value. Save casts it back the same way.
        cmbParity.SelectedIndex = (int)config.Parity;
        cmbDataBits.SelectedItem = config.DataBits.ToString();
        // StopBits One=1, Two=2, OnePointFive=3 sit at list indexes 0 to 2, hence the minus one.
        // For example, Two (2) selects index 1, and Save adds the one back.
        cmbStopBits.SelectedIndex = (int)config.StopBits - 1;
        txtNewLine.Text = config.NewLineCode.ToString();
        txtDataLength.Text = config.DataLength.ToString();
        ckbIsReverse.Checked = config.IsReverse;
        txtNumberStart.Text = config.NumberStart.ToString();
    }

    private void LoadVideos(List<VideoOptions> config)
    {
        // Caps the rows at the three on the form, and a null list gives zero. Configured cameras
        // beyond the third are not shown, and Save rebuilds Videos only from these rows.
        var count = Math.Min(config?.Count ?? 0, _videoIPAddresses.Length);
        for (var i = 0; i < count; i++)
        {
            _videoBrands[i].SelectedItem = config[i].Brand;
            _videoIPAddresses[i].Text = config[i].IPAddress;
            _videoChannels[i].Text = config[i].Channel.ToString();
        }
    }

    private void Save()
    {
        // Returns before any field of _appConfig is touched, so a rejected save leaves the
        // configuration as it was.
        if (!ValidateInput())
        {
            return;
        }
        // client
        _appConfig.Client.CustomerName = txtCustomer.Text.Trim();
        _appConfig.Client.Location = txtLocation.Text.Trim();
        _appConfig.Client.PoundRoom = txtPoundRoom.Text.Trim();
        // network
        _appConfig.Remote.RemoteUrl = txtRemoteUrl.Text.Trim();
        _appConfig.Remote.Enabled = ckbNetworkEnabled.Checked;
        // instrument
        _appConfig.Instrument.PortName = cmbPortName.Text;
        _appConfig.Instrument.BaudRate = int.Parse(cmbBaudRate.Text);
        _appConfig.Instrument.Parity = (Parity)cmbParity.SelectedIndex;
        _appConfig.Instrument.DataBits = int.Parse(cmbDataBits.SelectedItem.ToString());
        _appConfig.Instrument.StopBits = (StopBits)cmbStopBits.SelectedIndex + 1;
        _appConfig.Instrument.NewLineCode = byte.Parse(txtNewLine.Text.Trim());
        _appConfig.Instrument.DataLength = int.Parse(txtDataLength.Text);
        _appConfig.Instrument.IsReverse = ckbIsReverse.Checked;
        _appConfig.Instrument.NumberStart = int.Parse(txtNumberStart.Text);
        // video
        _appConfig.Videos = new();
        for (var i = 0; i < _videoIPAddresses.Length; i++)
        {
            var videoIPAddress = _videoIPAddresses[i];
            if (!string.IsNullOrWhiteSpace(videoIPAddress.Text) &&
                !_appConfig.Videos.Any(m => m.IPAddress == videoIPAddress.Text.Trim()))
            {
                var videoBrand = _videoBrands[i];
                // A channel that does not parse leaves channel at 0, and the row is still saved.
                int.TryParse(_videoChannels[i].Text.Trim(), out var channel);
                _appConfig.Videos.Add(new()
                {
                    Brand = videoBrand.Text,
                    IPAddress = videoIPAddress.Text.Trim(),
                    Channel = channel
                });
            }
        }
        // trafficlight
        _appConfig.TrafficLight = new TrafficLightConfiguration
        {
            PortName = cmbTrafficLightPortName.Text
        };
        // Only the whole text is trimmed, not each entry. For example, "a, b,,a" becomes "a" and "
        // b": the empty entry is dropped and the second "a" is removed by Distinct.
        _appConfig.UserNames = txtUserNames.Text.Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();

        // The file is written first, then the object is published globally. Setting DialogResult
        // to OK last closes the modal dialog.
        ConfigHelper.WriteConfig(_appConfig);
        GlobalConsts.AppConfig = _appConfig;
        LorlenoUtils.ShowInfoMessage("参数设置成功");
        DialogResult = DialogResult.OK;
    }

    private void InstrumentHelp()
    {
        using FrmInstrumentHelper frm = new();
        // Only OK copies the helper's Options into the instrument controls. Nothing is written
        // until Save.
        if (frm.ShowDialog() == DialogResult.OK)
        {
            LoadInstrument(frm.Options);
        }
    }

    private bool ValidateInput()
    {
        // Short-circuits, so only the first failing section warns and takes focus. The camera,
        // traffic-light and user-name fields are not checked here.
        return ValidateClient() && ValidateRemote() && ValidateInstrument();
    }

    private bool ValidateClient()
    {
        if (string.IsNullOrWhiteSpace(txtCustomer.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入项目部");
            txtCustomer.Focus();
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtLocation.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入站点");
            txtLocation.Focus();
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtPoundRoom.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入磅房");
            txtPoundRoom.Focus();
            return false;
        }
        return true;
    }

    private bool ValidateRemote()
    {
        if (string.IsNullOrWhiteSpace(txtRemoteUrl.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入网络地址");
            txtRemoteUrl.Focus();
            return false;
        }
        return true;
    }

    private bool ValidateInstrument()
    {
        if (string.IsNullOrWhiteSpace(cmbPortName.Text))
        {
            LorlenoUtils.ShowWarnMessage("请选择仪表串口");
            cmbPortName.Focus();
            return false;
        }
        // Same byte range that Save later parses, so that parse is guarded here. For example, 256
        // or "ab" is rejected.
        if (!byte.TryParse(txtNewLine.Text, out var _))
        {
            LorlenoUtils.ShowWarnMessage("请输入正确的换行符");
            txtNewLine.Focus();
            return false;
        }


        // Both values must be positive integers before the combined length check below can use
        // them.
        if (!int.TryParse(txtDataLength.Text, out var dataLength) || dataLength <= 0)
        {
            LorlenoUtils.ShowWarnMessage("请输入正确的数据长度");
            txtDataLength.Focus();
            return false;
        }
        if (!int.TryParse(txtNumberStart.Text, out var numberStart) || numberStart <= 0)
        {
            LorlenoUtils.ShowWarnMessage("请输入正确的数字开始位置");
            txtNumberStart.Focus();
            return false;
        }
        // The data length must be at least the start position plus 6. For example, with a start of
        // 2, 8 passes and 7 is rejected.
        if (dataLength < 6 + numberStart)
        {
            LorlenoUtils.ShowWarnMessage("数据长度,数字长度或数字开始位置不正确");
            txtDataLength.Focus();
            return false;
        }

        return true;
    }

    #region UI 定义

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit dispose, not from the finalizer
        // path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbClient = new System.Windows.Forms.GroupBox();
        this.lblCustomer = new System.Windows.Forms.Label();
        this.txtCustomer = new System.Windows.Forms.TextBox();
        this.lblLocation = new System.Windows.Forms.Label();
        this.txtLocation = new System.Windows.Forms.TextBox();
        this.lblPoundRoom = new System.Windows.Forms.Label();
        this.txtPoundRoom = new System.Windows.Forms.TextBox();
        this.gbNetwork = new System.Windows.Forms.GroupBox();
        this.lblRemoteUrl = new System.Windows.Forms.Label();
        this.txtRemoteUrl = new System.Windows.Forms.TextBox();
        this.ckbNetworkEnabled = new System.Windows.Forms.CheckBox();
        this.gbInstrument = new System.Windows.Forms.GroupBox();
        this.lblPortName = new System.Windows.Forms.Label();
        this.cmbPortName = new System.Windows.Forms.ComboBox();
        this.lblBaudRate = new System.Windows.Forms.Label();
        this.cmbBaudRate = new System.Windows.Forms.ComboBox();
        this.lblParity = new System.Windows.Forms.Label();
        this.cmbParity = new System.Windows.Forms.ComboBox();
        this.lblDataBits = new System.Windows.Forms.Label();
        this.cmbDataBits = new System.Windows.Forms.ComboBox();
        this.lblStopBits = new System.Windows.Forms.Label();
        this.cmbStopBits = new System.Windows.Forms.ComboBox();
        this.lblNewLine = new System.Windows.Forms.Label();
        this.txtNewLine = new System.Windows.Forms.TextBox();
        this.lblDataLength = new System.Windows.Forms.Label();
        this.txtDataLength = new System.Windows.Forms.TextBox();
        this.ckbIsReverse = new System.Windows.Forms.CheckBox();
        this.lblNumberStart = new System.Windows.Forms.Label();
        this.txtNumberStart = new System.Windows.Forms.TextBox();
        this.btnInstrumentHelp = new System.Windows.Forms.Button();
        this.gbVideo = new System.Windows.Forms.GroupBox();
        this.lblVideoBrand1 = new System.Windows.Forms.Label();
        this.cmbVideoBrand1 = new System.Windows.Forms.ComboBox();
        this.lblVideoIPAddress1 = new System.Windows.Forms.Label();
        this.txtVideoIPAddress1 = new System.Windows.Forms.TextBox();
        this.lblVideoChannel1 = new System.Windows.Forms.Label();
        this.txtVideoChannel1 = new System.Windows.Forms.TextBox();
        this.lblVideoBrand2 = new System.Windows.Forms.Label();
        this.cmbVideoBrand2 = new System.Windows.Forms.ComboBox();
        this.lblVideoIPAddress2 = new System.Windows.Forms.Label();
        this.txtVideoIPAddress2 = new System.Windows.Forms.TextBox();
        this.lblVideoChannel2 = new System.Windows.Forms.Label();
        this.txtVideoChannel2 = new System.Windows.Forms.TextBox();
        this.lblVideoBrand3 = new System.Windows.Forms.Label();
        this.cmbVideoBrand3 = new System.Windows.Forms.ComboBox();
        this.lblVideoIPAddress3 = new System.Windows.Forms.Label();
        this.txtVideoIPAddress3 = new System.Windows.Forms.TextBox();
        this.lblVideoChannel3 = new System.Windows.Forms.Label();
        this.txtVideoChannel3 = new System.Windows.Forms.TextBox();
        this.gbTrafficLight = new System.Windows.Forms.GroupBox();
        this.lblTrafficLightPortName = new System.Windows.Forms.Label();
        this.cmbTrafficLightPortName = new System.Windows.Forms.ComboBox();
        this.gbUserNames = new System.Windows.Forms.GroupBox();
        this.txtUserNames = new System.Windows.Forms.TextBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.gbClient.SuspendLayout();
        this.gbNetwork.SuspendLayout();
        this.gbInstrument.SuspendLayout();
        this.gbVideo.SuspendLayout();
        this.gbTrafficLight.SuspendLayout();
        this.gbUserNames.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbClient
        // 
        this.gbClient.Controls.Add(this.lblCustomer);
        this.gbClient.Controls.Add(this.txtCustomer);
        this.gbClient.Controls.Add(this.lblLocation);
        this.gbClient.Controls.Add(this.txtLocation);
        this.gbClient.Controls.Add(this.lblPoundRoom);
        this.gbClient.Controls.Add(this.txtPoundRoom);
        this.gbClient.Location = new System.Drawing.Point(21, 12);
        this.gbClient.Name = "gbClient";
        this.gbClient.Size = new System.Drawing.Size(451, 148);
        this.gbClient.TabIndex = 0;
        this.gbClient.TabStop = false;
        this.gbClient.Text = "终端配置";
        // 
        // lblCustomer
        // 
        this.lblCustomer.AutoSize = true;
        this.lblCustomer.Location = new System.Drawing.Point(72, 32);
        this.lblCustomer.Name = "lblCustomer";
        this.lblCustomer.Size = new System.Drawing.Size(58, 21);
        this.lblCustomer.TabIndex = 0;
        this.lblCustomer.Text = "项目部";
        // 
        // txtCustomer
        // 
        this.txtCustomer.Location = new System.Drawing.Point(138, 28);
        this.txtCustomer.Name = "txtCustomer";
        this.txtCustomer.Size = new System.Drawing.Size(265, 29);
        this.txtCustomer.TabIndex = 0;
        // 
        // lblLocation
        // 
        this.lblLocation.AutoSize = true;
        this.lblLocation.Location = new System.Drawing.Point(88, 71);
        this.lblLocation.Name = "lblLocation";
        this.lblLocation.Size = new System.Drawing.Size(42, 21);
        this.lblLocation.TabIndex = 0;
        this.lblLocation.Text = "站点";
        // 
        // txtLocation
        // 
        this.txtLocation.Location = new System.Drawing.Point(138, 67);
        this.txtLocation.Name = "txtLocation";
        this.txtLocation.Size = new System.Drawing.Size(265, 29);
        this.txtLocation.TabIndex = 0;
        // 
        // lblPoundRoom
        // 
        this.lblPoundRoom.AutoSize = true;
        this.lblPoundRoom.Location = new System.Drawing.Point(88, 110);
        this.lblPoundRoom.Name = "lblPoundRoom";
        this.lblPoundRoom.Size = new System.Drawing.Size(42, 21);
        this.lblPoundRoom.TabIndex = 0;
        this.lblPoundRoom.Text = "磅房";
        // 
        // txtPoundRoom
        // 
        this.txtPoundRoom.Location = new System.Drawing.Point(138, 106);
        this.txtPoundRoom.Name = "txtPoundRoom";
        this.txtPoundRoom.Size = new System.Drawing.Size(265, 29);
        this.txtPoundRoom.TabIndex = 0;
        // 
        // gbNetwork
        // 
        this.gbNetwork.Controls.Add(this.lblRemoteUrl);
        this.gbNetwork.Controls.Add(this.txtRemoteUrl);
        this.gbNetwork.Controls.Add(this.ckbNetworkEnabled);
        this.gbNetwork.Location = new System.Drawing.Point(21, 168);
        this.gbNetwork.Margin = new System.Windows.Forms.Padding(0);
        this.gbNetwork.Name = "gbNetwork";
        this.gbNetwork.Padding = new System.Windows.Forms.Padding(0);
        this.gbNetwork.Size = new System.Drawing.Size(451, 127);
        this.gbNetwork.TabIndex = 0;
        this.gbNetwork.TabStop = false;
        this.gbNetwork.Text = "网络配置";
        // 
        // lblRemoteUrl
        // 
        this.lblRemoteUrl.AutoSize = true;
        this.lblRemoteUrl.Location = new System.Drawing.Point(56, 46);
        this.lblRemoteUrl.Margin = new System.Windows.Forms.Padding(0);
        this.lblRemoteUrl.Name = "lblRemoteUrl";
        this.lblRemoteUrl.Size = new System.Drawing.Size(74, 21);
        this.lblRemoteUrl.TabIndex = 0;
        this.lblRemoteUrl.Text = "网络地址";
        // 
        // txtRemoteUrl
        // 
        this.txtRemoteUrl.Location = new System.Drawing.Point(138, 42);
        this.txtRemoteUrl.Margin = new System.Windows.Forms.Padding(0);
        this.txtRemoteUrl.Name = "txtRemoteUrl";
        this.txtRemoteUrl.Size = new System.Drawing.Size(265, 29);
        this.txtRemoteUrl.TabIndex = 0;
        // 
        // ckbNetworkEnabled
        // 
        this.ckbNetworkEnabled.AutoSize = true;
        this.ckbNetworkEnabled.Location = new System.Drawing.Point(141, 84);
        this.ckbNetworkEnabled.Margin = new System.Windows.Forms.Padding(0);
        this.ckbNetworkEnabled.Name = "ckbNetworkEnabled";
        this.ckbNetworkEnabled.Size = new System.Drawing.Size(61, 25);
        this.ckbNetworkEnabled.TabIndex = 0;
        this.ckbNetworkEnabled.Text = "启用";
        this.ckbNetworkEnabled.UseVisualStyleBackColor = true;
        // 
        // gbInstrument
        // 
        this.gbInstrument.Controls.Add(this.lblPortName);
        this.gbInstrument.Controls.Add(this.cmbPortName);
        this.gbInstrument.Controls.Add(this.lblBaudRate);
        this.gbInstrument.Controls.Add(this.cmbBaudRate);
        this.gbInstrument.Controls.Add(this.lblParity);
        this.gbInstrument.Controls.Add(this.cmbParity);
        this.gbInstrument.Controls.Add(this.lblDataBits);
        this.gbInstrument.Controls.Add(this.cmbDataBits);
        this.gbInstrument.Controls.Add(this.lblStopBits);
        this.gbInstrument.Controls.Add(this.cmbStopBits);
        this.gbInstrument.Controls.Add(this.lblNewLine);
        this.gbInstrument.Controls.Add(this.txtNewLine);
        this.gbInstrument.Controls.Add(this.lblDataLength);
        this.gbInstrument.Controls.Add(this.txtDataLength);
        this.gbInstrument.Controls.Add(this.ckbIsReverse);
        this.gbInstrument.Controls.Add(this.lblNumberStart);
        this.gbInstrument.Controls.Add(this.txtNumberStart);
        this.gbInstrument.Controls.Add(this.btnInstrumentHelp);
        this.gbInstrument.Location = new System.Drawing.Point(490, 15);
        this.gbInstrument.Margin = new System.Windows.Forms.Padding(0);
        this.gbInstrument.Name = "gbInstrument";
        this.gbInstrument.Padding = new System.Windows.Forms.Padding(0);
        this.gbInstrument.Size = new System.Drawing.Size(452, 280);
        this.gbInstrument.TabIndex = 0;
        this.gbInstrument.TabStop = false;
        this.gbInstrument.Text = "称重仪表";
        // 
        // lblPortName
        // 
        this.lblPortName.AutoSize = true;
        this.lblPortName.Location = new System.Drawing.Point(43, 51);
        this.lblPortName.Margin = new System.Windows.Forms.Padding(0);
        this.lblPortName.Name = "lblPortName";
        this.lblPortName.Size = new System.Drawing.Size(42, 21);
        this.lblPortName.TabIndex = 0;
        this.lblPortName.Text = "串口";
        // 
        // cmbPortName
        // 
        this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbPortName.FormattingEnabled = true;
        this.cmbPortName.Location = new System.Drawing.Point(91, 47);
        this.cmbPortName.Name = "cmbPortName";
        this.cmbPortName.Size = new System.Drawing.Size(121, 29);
        this.cmbPortName.TabIndex = 0;
        // 
        // lblBaudRate
        // 
        this.lblBaudRate.AutoSize = true;
        this.lblBaudRate.Location = new System.Drawing.Point(27, 89);
        this.lblBaudRate.Margin = new System.Windows.Forms.Padding(0);
        this.lblBaudRate.Name = "lblBaudRate";
        this.lblBaudRate.Size = new System.Drawing.Size(58, 21);
        this.lblBaudRate.TabIndex = 0;
        this.lblBaudRate.Text = "波特率";
        // 
        // cmbBaudRate
        // 
        this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbBaudRate.FormattingEnabled = true;
        this.cmbBaudRate.Items.AddRange(new object[] {
            "100",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
        this.cmbBaudRate.Location = new System.Drawing.Point(91, 85);
        this.cmbBaudRate.Name = "cmbBaudRate";
        this.cmbBaudRate.Size = new System.Drawing.Size(121, 29);
        this.cmbBaudRate.TabIndex = 0;
        // 
        // lblParity
        // 
        this.lblParity.AutoSize = true;
        this.lblParity.Location = new System.Drawing.Point(27, 126);
        this.lblParity.Margin = new System.Windows.Forms.Padding(0);
        this.lblParity.Name = "lblParity";
        this.lblParity.Size = new System.Drawing.Size(58, 21);
        this.lblParity.TabIndex = 0;
        this.lblParity.Text = "校验位";
        // 
        // cmbParity
        // 
        this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbParity.FormattingEnabled = true;
        this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
        this.cmbParity.Location = new System.Drawing.Point(91, 122);
        this.cmbParity.Name = "cmbParity";
        this.cmbParity.Size = new System.Drawing.Size(121, 29);
        this.cmbParity.TabIndex = 0;
        // 
        // lblDataBits
        // 
        this.lblDataBits.AutoSize = true;
        this.lblDataBits.Location = new System.Drawing.Point(27, 165);
        this.lblDataBits.Margin = new System.Windows.Forms.Padding(0);
        this.lblDataBits.Name = "lblDataBits";
        this.lblDataBits.Size = new System.Drawing.Size(58, 21);
        this.lblDataBits.TabIndex = 0;
        this.lblDataBits.Text = "数据位";
        // 
        // cmbDataBits
        // 
        this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDataBits.FormattingEnabled = true;
        this.cmbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
        this.cmbDataBits.Location = new System.Drawing.Point(91, 161);
        this.cmbDataBits.Name = "cmbDataBits";
        this.cmbDataBits.Size = new System.Drawing.Size(121, 29);
        this.cmbDataBits.TabIndex = 0;
        // 
        // lblStopBits
        // 
        this.lblStopBits.AutoSize = true;
        this.lblStopBits.Location = new System.Drawing.Point(27, 203);
        this.lblStopBits.Margin = new System.Windows.Forms.Padding(0);
        this.lblStopBits.Name = "lblStopBits";
        this.lblStopBits.Size = new System.Drawing.Size(58, 21);
        this.lblStopBits.TabIndex = 0;
        this.lblStopBits.Text = "停止位";
        // 
        // cmbStopBits
        // 
        this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStopBits.FormattingEnabled = true;
        this.cmbStopBits.Items.AddRange(new object[] {
            "One",
            "Two",
            "OnePointFive"});
        this.cmbStopBits.Location = new System.Drawing.Point(91, 199);
        this.cmbStopBits.Name = "cmbStopBits";
        this.cmbStopBits.Size = new System.Drawing.Size(121, 29);
        this.cmbStopBits.TabIndex = 0;
        // 
        // lblNewLine
        // 
        this.lblNewLine.AutoSize = true;
        this.lblNewLine.Location = new System.Drawing.Point(262, 51);
        this.lblNewLine.Margin = new System.Windows.Forms.Padding(0);
        this.lblNewLine.Name = "lblNewLine";
        this.lblNewLine.Size = new System.Drawing.Size(58, 21);
        this.lblNewLine.TabIndex = 0;
        this.lblNewLine.Text = "换行符";
        // 
        // txtNewLine
        // 
        this.txtNewLine.Location = new System.Drawing.Point(326, 47);
        this.txtNewLine.Name = "txtNewLine";
        this.txtNewLine.Size = new System.Drawing.Size(108, 29);
        this.txtNewLine.TabIndex = 0;
        // 
        // lblDataLength
        // 
        this.lblDataLength.AutoSize = true;
        this.lblDataLength.Location = new System.Drawing.Point(246, 89);
        this.lblDataLength.Name = "lblDataLength";
        this.lblDataLength.Size = new System.Drawing.Size(74, 21);
        this.lblDataLength.TabIndex = 0;
        this.lblDataLength.Text = "数据长度";
        // 
        // txtDataLength
        // 
        this.txtDataLength.Location = new System.Drawing.Point(326, 85);
        this.txtDataLength.Name = "txtDataLength";
        this.txtDataLength.Size = new System.Drawing.Size(108, 29);
        this.txtDataLength.TabIndex = 0;
        // 
        // ckbIsReverse
        // 
        this.ckbIsReverse.AutoSize = true;
        this.ckbIsReverse.Location = new System.Drawing.Point(329, 126);
        this.ckbIsReverse.Margin = new System.Windows.Forms.Padding(0);
        this.ckbIsReverse.Name = "ckbIsReverse";
        this.ckbIsReverse.Size = new System.Drawing.Size(61, 25);
        this.ckbIsReverse.TabIndex = 0;
        this.ckbIsReverse.Text = "倒序";
        this.ckbIsReverse.UseVisualStyleBackColor = true;
        // 
        // lblNumberStart
        // 
        this.lblNumberStart.AutoSize = true;
        this.lblNumberStart.Location = new System.Drawing.Point(218, 166);
        this.lblNumberStart.Name = "lblNumberStart";
        this.lblNumberStart.Size = new System.Drawing.Size(106, 21);
        this.lblNumberStart.TabIndex = 0;
        this.lblNumberStart.Text = "数字开始位置";
        // 
        // txtNumberStart
        // 
        this.txtNumberStart.Location = new System.Drawing.Point(326, 162);
        this.txtNumberStart.Name = "txtNumberStart";
        this.txtNumberStart.Size = new System.Drawing.Size(108, 29);
        this.txtNumberStart.TabIndex = 0;
        // 
        // btnInstrumentHelp
        // 
        this.btnInstrumentHelp.Location = new System.Drawing.Point(326, 196);
        this.btnInstrumentHelp.Name = "btnInstrumentHelp";
        this.btnInstrumentHelp.Size = new System.Drawing.Size(108, 33);
        this.btnInstrumentHelp.TabIndex = 0;
        this.btnInstrumentHelp.Text = "辅助检测";
        this.btnInstrumentHelp.UseVisualStyleBackColor = true;
        // 
        // gbVideo
        // 
        this.gbVideo.Controls.Add(this.lblVideoBrand1);
        this.gbVideo.Controls.Add(this.cmbVideoBrand1);
        this.gbVideo.Controls.Add(this.lblVideoIPAddress1);
        this.gbVideo.Controls.Add(this.txtVideoIPAddress1);
        this.gbVideo.Controls.Add(this.lblVideoChannel1);
        this.gbVideo.Controls.Add(this.txtVideoChannel1);
        this.gbVideo.Controls.Add(this.lblVideoBrand2);
        this.gbVideo.Controls.Add(this.cmbVideoBrand2);
        this.gbVideo.Controls.Add(this.lblVideoIPAddress2);
        this.gbVideo.Controls.Add(this.txtVideoIPAddress2);
        this.gbVideo.Controls.Add(this.lblVideoChannel2);
        this.gbVideo.Controls.Add(this.txtVideoChannel2);
        this.gbVideo.Controls.Add(this.lblVideoBrand3);
        this.gbVideo.Controls.Add(this.cmbVideoBrand3);
        this.gbVideo.Controls.Add(this.lblVideoIPAddress3);
        this.gbVideo.Controls.Add(this.txtVideoIPAddress3);
        this.gbVideo.Controls.Add(this.lblVideoChannel3);
        this.gbVideo.Controls.Add(this.txtVideoChannel3);
        this.gbVideo.Location = new System.Drawing.Point(21, 305);
        this.gbVideo.Margin = new System.Windows.Forms.Padding(0);
        this.gbVideo.Name = "gbVideo";
        this.gbVideo.Padding = new System.Windows.Forms.Padding(0);
        this.gbVideo.Size = new System.Drawing.Size(451, 228);
        this.gbVideo.TabIndex = 0;
        this.gbVideo.TabStop = false;
        this.gbVideo.Text = "视频监控";
        // 
        // lblVideoBrand1
        // 
        this.lblVideoBrand1.AutoSize = true;
        this.lblVideoBrand1.Location = new System.Drawing.Point(13, 54);
        this.lblVideoBrand1.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoBrand1.Name = "lblVideoBrand1";
        this.lblVideoBrand1.Size = new System.Drawing.Size(42, 21);
        this.lblVideoBrand1.TabIndex = 0;
        this.lblVideoBrand1.Text = "品牌";
        // 
        // cmbVideoBrand1
        // 
        this.cmbVideoBrand1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbVideoBrand1.FormattingEnabled = true;
        this.cmbVideoBrand1.Items.AddRange(new object[] {
            "Tplink",
            "Hikvision"});
        this.cmbVideoBrand1.Location = new System.Drawing.Point(60, 50);
        this.cmbVideoBrand1.Name = "cmbVideoBrand1";
        this.cmbVideoBrand1.Size = new System.Drawing.Size(93, 29);
        this.cmbVideoBrand1.TabIndex = 0;
        // 
        // lblVideoIPAddress1
        // 
        this.lblVideoIPAddress1.AutoSize = true;
        this.lblVideoIPAddress1.Location = new System.Drawing.Point(155, 54);
        this.lblVideoIPAddress1.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoIPAddress1.Name = "lblVideoIPAddress1";
        this.lblVideoIPAddress1.Size = new System.Drawing.Size(42, 21);
        this.lblVideoIPAddress1.TabIndex = 0;
        this.lblVideoIPAddress1.Text = "地址";
        // 
        // txtVideoIPAddress1
        // 
        this.txtVideoIPAddress1.Location = new System.Drawing.Point(205, 50);
        this.txtVideoIPAddress1.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoIPAddress1.Name = "txtVideoIPAddress1";
        this.txtVideoIPAddress1.Size = new System.Drawing.Size(130, 29);
        this.txtVideoIPAddress1.TabIndex = 0;
        // 
        // lblVideoChannel1
        // 
        this.lblVideoChannel1.AutoSize = true;
        this.lblVideoChannel1.Location = new System.Drawing.Point(342, 54);
        this.lblVideoChannel1.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoChannel1.Name = "lblVideoChannel1";
        this.lblVideoChannel1.Size = new System.Drawing.Size(42, 21);
        this.lblVideoChannel1.TabIndex = 0;
        this.lblVideoChannel1.Text = "通道";
        // 
        // txtVideoChannel1
        // 
        this.txtVideoChannel1.Location = new System.Drawing.Point(392, 50);
        this.txtVideoChannel1.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoChannel1.Name = "txtVideoChannel1";
        this.txtVideoChannel1.Size = new System.Drawing.Size(46, 29);
        this.txtVideoChannel1.TabIndex = 0;
        // 
        // lblVideoBrand2
        // 
        this.lblVideoBrand2.AutoSize = true;
        this.lblVideoBrand2.Location = new System.Drawing.Point(13, 90);
        this.lblVideoBrand2.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoBrand2.Name = "lblVideoBrand2";
        this.lblVideoBrand2.Size = new System.Drawing.Size(42, 21);
        this.lblVideoBrand2.TabIndex = 0;
        this.lblVideoBrand2.Text = "品牌";
        // 
        // cmbVideoBrand2
        // 
        this.cmbVideoBrand2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbVideoBrand2.FormattingEnabled = true;
        this.cmbVideoBrand2.Items.AddRange(new object[] {
            "Tplink",
            "Hikvision"});
        this.cmbVideoBrand2.Location = new System.Drawing.Point(60, 86);
        this.cmbVideoBrand2.Name = "cmbVideoBrand2";
        this.cmbVideoBrand2.Size = new System.Drawing.Size(93, 29);
        this.cmbVideoBrand2.TabIndex = 0;
        // 
        // lblVideoIPAddress2
        // 
        this.lblVideoIPAddress2.AutoSize = true;
        this.lblVideoIPAddress2.Location = new System.Drawing.Point(155, 90);
        this.lblVideoIPAddress2.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoIPAddress2.Name = "lblVideoIPAddress2";
        this.lblVideoIPAddress2.Size = new System.Drawing.Size(42, 21);
        this.lblVideoIPAddress2.TabIndex = 0;
        this.lblVideoIPAddress2.Text = "地址";
        // 
        // txtVideoIPAddress2
        // 
        this.txtVideoIPAddress2.Location = new System.Drawing.Point(205, 86);
        this.txtVideoIPAddress2.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoIPAddress2.Name = "txtVideoIPAddress2";
        this.txtVideoIPAddress2.Size = new System.Drawing.Size(130, 29);
        this.txtVideoIPAddress2.TabIndex = 0;
        // 
        // lblVideoChannel2
        // 
        this.lblVideoChannel2.AutoSize = true;
        this.lblVideoChannel2.Location = new System.Drawing.Point(342, 90);
        this.lblVideoChannel2.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoChannel2.Name = "lblVideoChannel2";
        this.lblVideoChannel2.Size = new System.Drawing.Size(42, 21);
        this.lblVideoChannel2.TabIndex = 0;
        this.lblVideoChannel2.Text = "通道";
        // 
        // txtVideoChannel2
        // 
        this.txtVideoChannel2.Location = new System.Drawing.Point(392, 86);
        this.txtVideoChannel2.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoChannel2.Name = "txtVideoChannel2";
        this.txtVideoChannel2.Size = new System.Drawing.Size(46, 29);
        this.txtVideoChannel2.TabIndex = 0;
        // 
        // lblVideoBrand3
        // 
        this.lblVideoBrand3.AutoSize = true;
        this.lblVideoBrand3.Location = new System.Drawing.Point(13, 126);
        this.lblVideoBrand3.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoBrand3.Name = "lblVideoBrand3";
        this.lblVideoBrand3.Size = new System.Drawing.Size(42, 21);
        this.lblVideoBrand3.TabIndex = 0;
        this.lblVideoBrand3.Text = "品牌";
        // 
        // cmbVideoBrand3
        // 
        this.cmbVideoBrand3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbVideoBrand3.FormattingEnabled = true;
        this.cmbVideoBrand3.Items.AddRange(new object[] {
            "Tplink",
            "Hikvision"});
        this.cmbVideoBrand3.Location = new System.Drawing.Point(60, 122);
        this.cmbVideoBrand3.Name = "cmbVideoBrand3";
        this.cmbVideoBrand3.Size = new System.Drawing.Size(93, 29);
        this.cmbVideoBrand3.TabIndex = 0;
        // 
        // lblVideoIPAddress3
        // 
        this.lblVideoIPAddress3.AutoSize = true;
        this.lblVideoIPAddress3.Location = new System.Drawing.Point(155, 126);
        this.lblVideoIPAddress3.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoIPAddress3.Name = "lblVideoIPAddress3";
        this.lblVideoIPAddress3.Size = new System.Drawing.Size(42, 21);
        this.lblVideoIPAddress3.TabIndex = 0;
        this.lblVideoIPAddress3.Text = "地址";
        // 
        // txtVideoIPAddress3
        // 
        this.txtVideoIPAddress3.Location = new System.Drawing.Point(205, 122);
        this.txtVideoIPAddress3.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoIPAddress3.Name = "txtVideoIPAddress3";
        this.txtVideoIPAddress3.Size = new System.Drawing.Size(130, 29);
        this.txtVideoIPAddress3.TabIndex = 0;
        // 
        // lblVideoChannel3
        // 
        this.lblVideoChannel3.AutoSize = true;
        this.lblVideoChannel3.Location = new System.Drawing.Point(342, 126);
        this.lblVideoChannel3.Margin = new System.Windows.Forms.Padding(0);
        this.lblVideoChannel3.Name = "lblVideoChannel3";
        this.lblVideoChannel3.Size = new System.Drawing.Size(42, 21);
        this.lblVideoChannel3.TabIndex = 0;
        this.lblVideoChannel3.Text = "通道";
        // 
        // txtVideoChannel3
        // 
        this.txtVideoChannel3.Location = new System.Drawing.Point(392, 122);
        this.txtVideoChannel3.Margin = new System.Windows.Forms.Padding(0);
        this.txtVideoChannel3.Name = "txtVideoChannel3";
        this.txtVideoChannel3.Size = new System.Drawing.Size(46, 29);
        this.txtVideoChannel3.TabIndex = 0;
        // 
        // gbTrafficLight
        // 
        this.gbTrafficLight.Controls.Add(this.lblTrafficLightPortName);
        this.gbTrafficLight.Controls.Add(this.cmbTrafficLightPortName);
        this.gbTrafficLight.Location = new System.Drawing.Point(491, 305);
        this.gbTrafficLight.Margin = new System.Windows.Forms.Padding(0);
        this.gbTrafficLight.Name = "gbTrafficLight";
        this.gbTrafficLight.Padding = new System.Windows.Forms.Padding(0);
        this.gbTrafficLight.Size = new System.Drawing.Size(452, 78);
        this.gbTrafficLight.TabIndex = 0;
        this.gbTrafficLight.TabStop = false;
        this.gbTrafficLight.Text = "信号灯";
        // 
        // lblTrafficLightPortName
        // 
        this.lblTrafficLightPortName.AutoSize = true;
        this.lblTrafficLightPortName.Location = new System.Drawing.Point(39, 34);
        this.lblTrafficLightPortName.Margin = new System.Windows.Forms.Padding(0);
        this.lblTrafficLightPortName.Name = "lblTrafficLightPortName";
        this.lblTrafficLightPortName.Size = new System.Drawing.Size(42, 21);
        this.lblTrafficLightPortName.TabIndex = 0;
        this.lblTrafficLightPortName.Text = "串口";
        // 
        // cmbTrafficLightPortName
        // 
        this.cmbTrafficLightPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTrafficLightPortName.FormattingEnabled = true;
        this.cmbTrafficLightPortName.Location = new System.Drawing.Point(91, 30);
        this.cmbTrafficLightPortName.Name = "cmbTrafficLightPortName";
        this.cmbTrafficLightPortName.Size = new System.Drawing.Size(121, 29);
        this.cmbTrafficLightPortName.TabIndex = 0;
        // 
        // gbUserNames
        // 
        this.gbUserNames.Controls.Add(this.txtUserNames);
        this.gbUserNames.Location = new System.Drawing.Point(491, 399);
        this.gbUserNames.Margin = new System.Windows.Forms.Padding(0);
        this.gbUserNames.Name = "gbUserNames";
        this.gbUserNames.Padding = new System.Windows.Forms.Padding(0);
        this.gbUserNames.Size = new System.Drawing.Size(452, 134);
        this.gbUserNames.TabIndex = 0;
        this.gbUserNames.TabStop = false;
        this.gbUserNames.Text = "登录用户";
        // 
        // txtUserNames
        // 
        this.txtUserNames.Location = new System.Drawing.Point(30, 31);
        this.txtUserNames.Multiline = true;
        this.txtUserNames.Name = "txtUserNames";
        this.txtUserNames.Size = new System.Drawing.Size(403, 75);
        this.txtUserNames.TabIndex = 0;
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(726, 579);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(100, 33);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(842, 579);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(100, 33);
        this.btnSave.TabIndex = 0;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        // 
        // FrmConfig
        // 
        this.AcceptButton = this.btnSave;
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(970, 634);
        this.Controls.Add(this.gbClient);
        this.Controls.Add(this.gbNetwork);
        this.Controls.Add(this.gbInstrument);
        this.Controls.Add(this.gbVideo);
        this.Controls.Add(this.gbTrafficLight);
        this.Controls.Add(this.gbUserNames);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = global::GaltaTra.Properties.Resources.Icon;
        this.Margin = new System.Windows.Forms.Padding(0);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmConfig";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "系统配置";
        this.gbClient.ResumeLayout(false);
        this.gbClient.PerformLayout();
        this.gbNetwork.ResumeLayout(false);
        this.gbNetwork.PerformLayout();
        this.gbInstrument.ResumeLayout(false);
        this.gbInstrument.PerformLayout();
        this.gbVideo.ResumeLayout(false);
        this.gbVideo.PerformLayout();
        this.gbTrafficLight.ResumeLayout(false);
        this.gbTrafficLight.PerformLayout();
        this.gbUserNames.ResumeLayout(false);
        this.gbUserNames.PerformLayout();
        this.ResumeLayout(false);

    }

    private GroupBox gbClient;
    private Label lblCustomer;
    private TextBox txtCustomer;
    private Label lblLocation;
    private TextBox txtLocation;
    private Label lblPoundRoom;
    private TextBox txtPoundRoom;
    private GroupBox gbNetwork;
    private Label lblRemoteUrl;
    private TextBox txtRemoteUrl;
    private CheckBox ckbNetworkEnabled;
    private GroupBox gbInstrument;
    private Label lblPortName;
    private ComboBox cmbPortName;
    private Label lblBaudRate;
    private ComboBox cmbBaudRate;
    private Label lblParity;
    private ComboBox cmbParity;
    private Label lblDataBits;
    private ComboBox cmbDataBits;
    private Label lblStopBits;
    private ComboBox cmbStopBits;
    private Label lblNewLine;
    private TextBox txtNewLine;
    private Label lblDataLength;
    private TextBox txtDataLength;
    private CheckBox ckbIsReverse;
    private Label lblNumberStart;
    private TextBox txtNumberStart;
    private Button btnInstrumentHelp;
    private GroupBox gbVideo;
    /// <summary>
    /// The three camera rows are grouped by index into _videoBrands, _videoIPAddresses and
    /// _videoChannels in the constructor.
    /// </summary>
    private Label lblVideoBrand1;
    private ComboBox cmbVideoBrand1;
    private Label lblVideoIPAddress1;
    private TextBox txtVideoIPAddress1;
    private Label lblVideoChannel1;
    private TextBox txtVideoChannel1;
    private Label lblVideoBrand2;
    private ComboBox cmbVideoBrand2;
    private Label lblVideoIPAddress2;
    private TextBox txtVideoIPAddress2;
    private Label lblVideoChannel2;
    private TextBox txtVideoChannel2;
    private Label lblVideoBrand3;
    private ComboBox cmbVideoBrand3;
    private Label lblVideoIPAddress3;
    private TextBox txtVideoIPAddress3;
    private Label lblVideoChannel3;
    private TextBox txtVideoChannel3;
    private GroupBox gbTrafficLight;
    private Label lblTrafficLightPortName;
    private ComboBox cmbTrafficLightPortName;
    private GroupBox gbUserNames;
    private TextBox txtUserNames;
    private Button btnCancel;
    private Button btnSave;

    #endregion
}
