namespace PowerPointAddIn1
{
    partial class Ribbon2 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group_Insert = this.Factory.CreateRibbonGroup();
            this.button2 = this.Factory.CreateRibbonButton();
            this.button4 = this.Factory.CreateRibbonButton();
            this.group_Options = this.Factory.CreateRibbonGroup();
            this.checkBox_CluLogo = this.Factory.CreateRibbonCheckBox();
            this.checkBox_VidAutostart = this.Factory.CreateRibbonCheckBox();
            this.dropDown_ViewSelection = this.Factory.CreateRibbonDropDown();
            this.button1 = this.Factory.CreateRibbonButton();
            this.group_ShownElements = this.Factory.CreateRibbonGroup();
            this.checkBox_PaintType = this.Factory.CreateRibbonCheckBox();
            this.checkBox_ShowAnimBut = this.Factory.CreateRibbonCheckBox();
            this.checkBox_ShowSlider = this.Factory.CreateRibbonCheckBox();
            this.group_ImageProperties = this.Factory.CreateRibbonGroup();
            this.dropDown_Brightness = this.Factory.CreateRibbonDropDown();
            this.dropDown_FlipZ = this.Factory.CreateRibbonDropDown();
            this.dropDown_InitPaintType = this.Factory.CreateRibbonDropDown();
            this.dropDown_MixOffset = this.Factory.CreateRibbonDropDown();
            this.editBox_CropTop = this.Factory.CreateRibbonEditBox();
            this.editBox_CropRight = this.Factory.CreateRibbonEditBox();
            this.editBox_CropBottom = this.Factory.CreateRibbonEditBox();
            this.editBox_CropLeft = this.Factory.CreateRibbonEditBox();
            this.group_DepthViewProperties = this.Factory.CreateRibbonGroup();
            this.dropDown_ScaleXY = this.Factory.CreateRibbonDropDown();
            this.dropDown_ScaleZ = this.Factory.CreateRibbonDropDown();
            this.dropDown_CropBG = this.Factory.CreateRibbonDropDown();
            this.dropDown_CropFG = this.Factory.CreateRibbonDropDown();
            this.dropDown_CamViewAngle = this.Factory.CreateRibbonDropDown();
            this.group_DepthViewRotations = this.Factory.CreateRibbonGroup();
            this.checkBox_Rotate = this.Factory.CreateRibbonCheckBox();
            this.dropDown_RotationSpeed = this.Factory.CreateRibbonDropDown();
            this.dropDown_RotationAxis = this.Factory.CreateRibbonDropDown();
            this.dropDown_DegMaxRot = this.Factory.CreateRibbonDropDown();
            this.dropDown_InitRotX = this.Factory.CreateRibbonDropDown();
            this.dropDown_InitRotY = this.Factory.CreateRibbonDropDown();
            //
            // tab1
            //
            this.tab1.Groups.Add(this.group_Insert);
            this.tab1.Groups.Add(this.group_Options);
            this.tab1.Groups.Add(this.group_ShownElements);
            this.tab1.Groups.Add(this.group_ImageProperties);
            this.tab1.Groups.Add(this.group_DepthViewProperties);
            this.tab1.Groups.Add(this.group_DepthViewRotations);
            this.tab1.Label = "CluViz";
            this.tab1.Name = "tab1";
            //
            // group_Insert
            //
            this.group_Insert.Items.Add(this.button2);
            this.group_Insert.Items.Add(this.button4);
            this.group_Insert.Label = "CluViz";
            this.group_Insert.Name = "group_Insert";
            //
            // button2
            //
            this.button2.Label = "Insert 3D view";
            this.button2.Name = "button2";
            this.button2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OnAddCluCtrl);
            //
            // button4
            //
            this.button4.Label = "Insert CLUScript";
            this.button4.Name = "button4";
            this.button4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OnAddCustomClu);
            //
            // group_Options
            //
            this.group_Options.Items.Add(this.checkBox_CluLogo);
            this.group_Options.Items.Add(this.checkBox_VidAutostart);
            this.group_Options.Items.Add(this.dropDown_ViewSelection);
            this.group_Options.Items.Add(this.button1);
            this.group_Options.Label = "Options";
            this.group_Options.Name = "group_Options";
            this.group_Options.Visible = false;
            //
            // checkBox_CluLogo
            //
            this.checkBox_CluLogo.Label = "Show logo";
            this.checkBox_CluLogo.Name = "checkBox_CluLogo";
            this.checkBox_CluLogo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_CluLogo_Click);
            //
            // checkBox_VidAutostart
            //
            this.checkBox_VidAutostart.Label = "Autostart animation";
            this.checkBox_VidAutostart.Name = "checkBox_VidAutostart";
            this.checkBox_VidAutostart.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_VidAutostart_Click);
            //
            // dropDown_ViewSelection
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ViewSelection_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ViewSelection_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ViewSelection_2 = this.Factory.CreateRibbonDropDownItem();
            dropDown_ViewSelection_0.Label = "Image and depth";
            this.dropDown_ViewSelection.Items.Add(dropDown_ViewSelection_0);
            dropDown_ViewSelection_1.Label = "Depth";
            this.dropDown_ViewSelection.Items.Add(dropDown_ViewSelection_1);
            dropDown_ViewSelection_2.Label = "Image";
            this.dropDown_ViewSelection.Items.Add(dropDown_ViewSelection_2);
            this.dropDown_ViewSelection.Label = "View";
            this.dropDown_ViewSelection.Name = "dropDown_ViewSelection";
            this.dropDown_ViewSelection.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_ViewSelection_SelectionChanged);
            //
            // button1
            //
            this.button1.Label = "Reload";
            this.button1.Name = "button1";
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            //
            // group_ShownElements
            //
            this.group_ShownElements.Items.Add(this.checkBox_PaintType);
            this.group_ShownElements.Items.Add(this.checkBox_ShowAnimBut);
            this.group_ShownElements.Items.Add(this.checkBox_ShowSlider);
            this.group_ShownElements.Label = "Shown elements";
            this.group_ShownElements.Name = "group_ShownElements";
            this.group_ShownElements.Visible = false;
            //
            // checkBox_PaintType
            //
            this.checkBox_PaintType.Label = "Paint type button";
            this.checkBox_PaintType.Name = "checkBox_PaintType";
            this.checkBox_PaintType.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_PaintType_Click);
            //
            // checkBox_ShowAnimBut
            //
            this.checkBox_ShowAnimBut.Label = "Animation button";
            this.checkBox_ShowAnimBut.Name = "checkBox_ShowAnimBut";
            this.checkBox_ShowAnimBut.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_ShowAnimBut_Click);
            //
            // checkBox_ShowSlider
            //
            this.checkBox_ShowSlider.Label = "Defocus slider";
            this.checkBox_ShowSlider.Name = "checkBox_ShowSlider";
            this.checkBox_ShowSlider.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_ShowSlider_Click);
            //
            // group_ImageProperties
            //
            this.group_ImageProperties.Items.Add(this.dropDown_Brightness);
            this.group_ImageProperties.Items.Add(this.dropDown_FlipZ);
            this.group_ImageProperties.Items.Add(this.dropDown_InitPaintType);
            this.group_ImageProperties.Items.Add(this.dropDown_MixOffset);
            this.group_ImageProperties.Items.Add(this.editBox_CropTop);
            this.group_ImageProperties.Items.Add(this.editBox_CropRight);
            this.group_ImageProperties.Items.Add(this.editBox_CropBottom);
            this.group_ImageProperties.Items.Add(this.editBox_CropLeft);
            this.group_ImageProperties.Label = "Image properties";
            this.group_ImageProperties.Name = "group_ImageProperties";
            this.group_ImageProperties.Visible = false;
            //
            // dropDown_Brightness
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_Brightness_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_Brightness_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_Brightness_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_Brightness_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_Brightness_0.Label = "0.5";
            this.dropDown_Brightness.Items.Add(dropDown_Brightness_0);
            dropDown_Brightness_1.Label = "1.0";
            this.dropDown_Brightness.Items.Add(dropDown_Brightness_1);
            dropDown_Brightness_2.Label = "1.5";
            this.dropDown_Brightness.Items.Add(dropDown_Brightness_2);
            dropDown_Brightness_3.Label = "2.0";
            this.dropDown_Brightness.Items.Add(dropDown_Brightness_3);
            this.dropDown_Brightness.Label = "Brightness";
            this.dropDown_Brightness.Name = "dropDown_Brightness";
            this.dropDown_Brightness.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_Brightness_SelectionChanged);
            //
            // dropDown_FlipZ
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_FlipZ_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_FlipZ_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_FlipZ_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_FlipZ_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_FlipZ_0.Label = "0°";
            this.dropDown_FlipZ.Items.Add(dropDown_FlipZ_0);
            dropDown_FlipZ_1.Label = "90°";
            this.dropDown_FlipZ.Items.Add(dropDown_FlipZ_1);
            dropDown_FlipZ_2.Label = "180°";
            this.dropDown_FlipZ.Items.Add(dropDown_FlipZ_2);
            dropDown_FlipZ_3.Label = "270°";
            this.dropDown_FlipZ.Items.Add(dropDown_FlipZ_3);
            this.dropDown_FlipZ.Label = "Image rotation";
            this.dropDown_FlipZ.Name = "dropDown_FlipZ";
            this.dropDown_FlipZ.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_FlipZ_SelectionChanged);
            //
            // dropDown_InitPaintType
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitPaintType_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitPaintType_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitPaintType_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitPaintType_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_InitPaintType_0.Label = "Image";
            this.dropDown_InitPaintType.Items.Add(dropDown_InitPaintType_0);
            dropDown_InitPaintType_1.Label = "Topographic";
            this.dropDown_InitPaintType.Items.Add(dropDown_InitPaintType_1);
            dropDown_InitPaintType_2.Label = "Mixed image and topographic";
            this.dropDown_InitPaintType.Items.Add(dropDown_InitPaintType_2);
            dropDown_InitPaintType_3.Label = "Texture with topography";
            this.dropDown_InitPaintType.Items.Add(dropDown_InitPaintType_3);
            this.dropDown_InitPaintType.Label = "Paint type";
            this.dropDown_InitPaintType.Name = "dropDown_InitPaintType";
            this.dropDown_InitPaintType.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_InitPaintType_SelectionChanged);
            //
            // dropDown_MixOffset
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_MixOffset_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_MixOffset_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_MixOffset_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_MixOffset_3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_MixOffset_4 = this.Factory.CreateRibbonDropDownItem();
            dropDown_MixOffset_0.Label = "0.0";
            this.dropDown_MixOffset.Items.Add(dropDown_MixOffset_0);
            dropDown_MixOffset_1.Label = "0.25";
            this.dropDown_MixOffset.Items.Add(dropDown_MixOffset_1);
            dropDown_MixOffset_2.Label = "0.5";
            this.dropDown_MixOffset.Items.Add(dropDown_MixOffset_2);
            dropDown_MixOffset_3.Label = "-0.25";
            this.dropDown_MixOffset.Items.Add(dropDown_MixOffset_3);
            dropDown_MixOffset_4.Label = "-0.5";
            this.dropDown_MixOffset.Items.Add(dropDown_MixOffset_4);
            this.dropDown_MixOffset.Label = "Mix offset";
            this.dropDown_MixOffset.Name = "dropDown_MixOffset";
            this.dropDown_MixOffset.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_MixOffset_SelectionChanged);
            //
            // editBox_CropTop
            //
            this.editBox_CropTop.Label = "Crop top";
            this.editBox_CropTop.Name = "editBox_CropTop";
            this.editBox_CropTop.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBox_Crop_TextChanged);
            //
            // editBox_CropRight
            //
            this.editBox_CropRight.Label = "Crop right";
            this.editBox_CropRight.Name = "editBox_CropRight";
            this.editBox_CropRight.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBox_Crop_TextChanged);
            //
            // editBox_CropBottom
            //
            this.editBox_CropBottom.Label = "Crop bottom";
            this.editBox_CropBottom.Name = "editBox_CropBottom";
            this.editBox_CropBottom.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBox_Crop_TextChanged);
            //
            // editBox_CropLeft
            //
            this.editBox_CropLeft.Label = "Crop left";
            this.editBox_CropLeft.Name = "editBox_CropLeft";
            this.editBox_CropLeft.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBox_Crop_TextChanged);
            //
            // group_DepthViewProperties
            //
            this.group_DepthViewProperties.Items.Add(this.dropDown_ScaleXY);
            this.group_DepthViewProperties.Items.Add(this.dropDown_ScaleZ);
            this.group_DepthViewProperties.Items.Add(this.dropDown_CropBG);
            this.group_DepthViewProperties.Items.Add(this.dropDown_CropFG);
            this.group_DepthViewProperties.Items.Add(this.dropDown_CamViewAngle);
            this.group_DepthViewProperties.Label = "Depth view";
            this.group_DepthViewProperties.Name = "group_DepthViewProperties";
            this.group_DepthViewProperties.Visible = false;
            //
            // dropDown_ScaleXY
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleXY_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleXY_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleXY_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleXY_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_ScaleXY_0.Label = "0.5";
            this.dropDown_ScaleXY.Items.Add(dropDown_ScaleXY_0);
            dropDown_ScaleXY_1.Label = "1.0";
            this.dropDown_ScaleXY.Items.Add(dropDown_ScaleXY_1);
            dropDown_ScaleXY_2.Label = "1.5";
            this.dropDown_ScaleXY.Items.Add(dropDown_ScaleXY_2);
            dropDown_ScaleXY_3.Label = "2.0";
            this.dropDown_ScaleXY.Items.Add(dropDown_ScaleXY_3);
            this.dropDown_ScaleXY.Label = "Width";
            this.dropDown_ScaleXY.Name = "dropDown_ScaleXY";
            this.dropDown_ScaleXY.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_ScaleXY_SelectionChanged);
            //
            // dropDown_ScaleZ
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleZ_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleZ_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleZ_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_ScaleZ_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_ScaleZ_0.Label = "0.5";
            this.dropDown_ScaleZ.Items.Add(dropDown_ScaleZ_0);
            dropDown_ScaleZ_1.Label = "1.0";
            this.dropDown_ScaleZ.Items.Add(dropDown_ScaleZ_1);
            dropDown_ScaleZ_2.Label = "2.0";
            this.dropDown_ScaleZ.Items.Add(dropDown_ScaleZ_2);
            dropDown_ScaleZ_3.Label = "3.0";
            this.dropDown_ScaleZ.Items.Add(dropDown_ScaleZ_3);
            this.dropDown_ScaleZ.Label = "Depth scale";
            this.dropDown_ScaleZ.Name = "dropDown_ScaleZ";
            this.dropDown_ScaleZ.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_ScaleZ_SelectionChanged);
            //
            // dropDown_CropBG
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropBG_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropBG_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropBG_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropBG_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_CropBG_0.Label = "0.0";
            this.dropDown_CropBG.Items.Add(dropDown_CropBG_0);
            dropDown_CropBG_1.Label = "0.1";
            this.dropDown_CropBG.Items.Add(dropDown_CropBG_1);
            dropDown_CropBG_2.Label = "0.2";
            this.dropDown_CropBG.Items.Add(dropDown_CropBG_2);
            dropDown_CropBG_3.Label = "0.3";
            this.dropDown_CropBG.Items.Add(dropDown_CropBG_3);
            this.dropDown_CropBG.Label = "Crop background";
            this.dropDown_CropBG.Name = "dropDown_CropBG";
            this.dropDown_CropBG.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_CropBG_SelectionChanged);
            //
            // dropDown_CropFG
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropFG_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropFG_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropFG_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CropFG_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_CropFG_0.Label = "0.7";
            this.dropDown_CropFG.Items.Add(dropDown_CropFG_0);
            dropDown_CropFG_1.Label = "0.8";
            this.dropDown_CropFG.Items.Add(dropDown_CropFG_1);
            dropDown_CropFG_2.Label = "0.9";
            this.dropDown_CropFG.Items.Add(dropDown_CropFG_2);
            dropDown_CropFG_3.Label = "1.0";
            this.dropDown_CropFG.Items.Add(dropDown_CropFG_3);
            this.dropDown_CropFG.Label = "Crop foreground";
            this.dropDown_CropFG.Name = "dropDown_CropFG";
            this.dropDown_CropFG.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_CropFG_SelectionChanged);
            //
            // dropDown_CamViewAngle
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CamViewAngle_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CamViewAngle_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CamViewAngle_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_CamViewAngle_3 = this.Factory.CreateRibbonDropDownItem();
            dropDown_CamViewAngle_0.Label = "30°";
            this.dropDown_CamViewAngle.Items.Add(dropDown_CamViewAngle_0);
            dropDown_CamViewAngle_1.Label = "45°";
            this.dropDown_CamViewAngle.Items.Add(dropDown_CamViewAngle_1);
            dropDown_CamViewAngle_2.Label = "60°";
            this.dropDown_CamViewAngle.Items.Add(dropDown_CamViewAngle_2);
            dropDown_CamViewAngle_3.Label = "90°";
            this.dropDown_CamViewAngle.Items.Add(dropDown_CamViewAngle_3);
            this.dropDown_CamViewAngle.Label = "View angle";
            this.dropDown_CamViewAngle.Name = "dropDown_CamViewAngle";
            this.dropDown_CamViewAngle.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_CamViewAngle_SelectionChanged);
            //
            // group_DepthViewRotations
            //
            this.group_DepthViewRotations.Items.Add(this.checkBox_Rotate);
            this.group_DepthViewRotations.Items.Add(this.dropDown_RotationSpeed);
            this.group_DepthViewRotations.Items.Add(this.dropDown_RotationAxis);
            this.group_DepthViewRotations.Items.Add(this.dropDown_DegMaxRot);
            this.group_DepthViewRotations.Items.Add(this.dropDown_InitRotX);
            this.group_DepthViewRotations.Items.Add(this.dropDown_InitRotY);
            this.group_DepthViewRotations.Label = "Rotations";
            this.group_DepthViewRotations.Name = "group_DepthViewRotations";
            this.group_DepthViewRotations.Visible = false;
            //
            // checkBox_Rotate
            //
            this.checkBox_Rotate.Label = "Rotate";
            this.checkBox_Rotate.Name = "checkBox_Rotate";
            this.checkBox_Rotate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_Rotate_Click);
            //
            // dropDown_RotationSpeed
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_4 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationSpeed_5 = this.Factory.CreateRibbonDropDownItem();
            dropDown_RotationSpeed_0.Label = "10";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_0);
            dropDown_RotationSpeed_1.Label = "20";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_1);
            dropDown_RotationSpeed_2.Label = "30";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_2);
            dropDown_RotationSpeed_3.Label = "45";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_3);
            dropDown_RotationSpeed_4.Label = "60";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_4);
            dropDown_RotationSpeed_5.Label = "90";
            this.dropDown_RotationSpeed.Items.Add(dropDown_RotationSpeed_5);
            this.dropDown_RotationSpeed.Label = "Rotation speed";
            this.dropDown_RotationSpeed.Name = "dropDown_RotationSpeed";
            this.dropDown_RotationSpeed.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_RotationSpeed_SelectionChanged);
            //
            // dropDown_RotationAxis
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationAxis_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationAxis_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_RotationAxis_2 = this.Factory.CreateRibbonDropDownItem();
            dropDown_RotationAxis_0.Label = "X";
            this.dropDown_RotationAxis.Items.Add(dropDown_RotationAxis_0);
            dropDown_RotationAxis_1.Label = "Y";
            this.dropDown_RotationAxis.Items.Add(dropDown_RotationAxis_1);
            dropDown_RotationAxis_2.Label = "Z";
            this.dropDown_RotationAxis.Items.Add(dropDown_RotationAxis_2);
            this.dropDown_RotationAxis.Label = "Rotation axis";
            this.dropDown_RotationAxis.Name = "dropDown_RotationAxis";
            this.dropDown_RotationAxis.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_RotationAxis_SelectionChanged);
            //
            // dropDown_DegMaxRot
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_4 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_5 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_DegMaxRot_6 = this.Factory.CreateRibbonDropDownItem();
            dropDown_DegMaxRot_0.Label = "15°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_0);
            dropDown_DegMaxRot_1.Label = "30°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_1);
            dropDown_DegMaxRot_2.Label = "45°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_2);
            dropDown_DegMaxRot_3.Label = "60°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_3);
            dropDown_DegMaxRot_4.Label = "90°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_4);
            dropDown_DegMaxRot_5.Label = "180°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_5);
            dropDown_DegMaxRot_6.Label = "360°";
            this.dropDown_DegMaxRot.Items.Add(dropDown_DegMaxRot_6);
            this.dropDown_DegMaxRot.Label = "Max. rotation";
            this.dropDown_DegMaxRot.Name = "dropDown_DegMaxRot";
            this.dropDown_DegMaxRot.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_DegMaxRot_SelectionChanged);
            //
            // dropDown_InitRotX
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotX_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotX_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotX_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotX_3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotX_4 = this.Factory.CreateRibbonDropDownItem();
            dropDown_InitRotX_0.Label = "-90°";
            this.dropDown_InitRotX.Items.Add(dropDown_InitRotX_0);
            dropDown_InitRotX_1.Label = "-45°";
            this.dropDown_InitRotX.Items.Add(dropDown_InitRotX_1);
            dropDown_InitRotX_2.Label = "0°";
            this.dropDown_InitRotX.Items.Add(dropDown_InitRotX_2);
            dropDown_InitRotX_3.Label = "45°";
            this.dropDown_InitRotX.Items.Add(dropDown_InitRotX_3);
            dropDown_InitRotX_4.Label = "90°";
            this.dropDown_InitRotX.Items.Add(dropDown_InitRotX_4);
            this.dropDown_InitRotX.Label = "Initial rotation X";
            this.dropDown_InitRotX.Name = "dropDown_InitRotX";
            this.dropDown_InitRotX.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_InitRotX_SelectionChanged);
            //
            // dropDown_InitRotY
            //
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotY_0 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotY_1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotY_2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotY_3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem dropDown_InitRotY_4 = this.Factory.CreateRibbonDropDownItem();
            dropDown_InitRotY_0.Label = "-90°";
            this.dropDown_InitRotY.Items.Add(dropDown_InitRotY_0);
            dropDown_InitRotY_1.Label = "-45°";
            this.dropDown_InitRotY.Items.Add(dropDown_InitRotY_1);
            dropDown_InitRotY_2.Label = "0°";
            this.dropDown_InitRotY.Items.Add(dropDown_InitRotY_2);
            dropDown_InitRotY_3.Label = "45°";
            this.dropDown_InitRotY.Items.Add(dropDown_InitRotY_3);
            dropDown_InitRotY_4.Label = "90°";
            this.dropDown_InitRotY.Items.Add(dropDown_InitRotY_4);
            this.dropDown_InitRotY.Label = "Initial rotation Y";
            this.dropDown_InitRotY.Name = "dropDown_InitRotY";
            this.dropDown_InitRotY.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_InitRotY_SelectionChanged);
            //
            // Ribbon2
            //
            this.Tabs.Add(this.tab1);
        }

        #endregion
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon2 Ribbon2
        {
            get { return this.GetRibbon<Ribbon2>(); }
        }
    }
}
