namespace JalvoZa.JalvoZa_XamlTypeInfo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Markup;

    /// <summary>
    /// Provides information about Xaml types known by this application where the information can't be
    /// inferred from the type directly using the CLR Reflection APIs.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    class XamlTypeInfoProvider
    {
        private Dictionary<string, IXamlType> _xamlTypeCacheByName = new Dictionary<string, IXamlType>();

        private Dictionary<Type, IXamlType> _xamlTypeCacheByType = new Dictionary<Type, IXamlType>();

        /// <summary>
        /// Retrieve an instance of IXamlType for a specified Type.
        /// </summary>
        /// <param name="type">
        /// Type to create and return IXamlType for.
        /// </param>
        /// <returns>
        /// An instance of IXamlType for the provided object type, else null.
        /// </returns>
        public IXamlType GetXamlTypeByType(Type type)
        {
            IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        /// <summary>
        /// Retrieve an instance of IXamlType for a specified Type name.
        /// </summary>
        /// <param name="typeName">
        /// The name of the type to create and return IXamlType for.
        /// </param>
        /// <returns>
        /// An instance of IXamlType for the specified type, else null.
        /// </returns>
        public IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        private Dictionary<string, IXamlMember> _xamlMembers = new Dictionary<string, IXamlMember>();
        
        /// <summary>
        /// Retrieve an IXamlMember for a specified dependency property and it's target type.
        /// </summary>
        /// <param name="longMemberName">
        /// Concatenation of fully qualified target type name + "." + fully qualified property name.
        /// e.g. "Windows.UI.Xaml.Controls.TextBlock.Text"
        /// </param>
        /// <returns>
        /// An IXamlMember instance for the specified property, else null.
        /// </returns>
        public IXamlMember GetMemberByLongName(string longMemberName)
        {
            if(string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);

            if(xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }

            return xamlMember;
        }

        string[] _typeNameTable = null;
        Type[] _typeTable = null;

        private void InitTypeTables()
        {
            _typeNameTable = new string[146];
            _typeNameTable[0] = "JalvoZa.Comments.AnnotationPopup";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[2] = "JalvoZa.Comments.ARColorPalette";
            _typeNameTable[3] = "JalvoZa.Comments.AROpacityButton";
            _typeNameTable[4] = "Windows.UI.Xaml.Controls.Button";
            _typeNameTable[5] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[6] = "Double";
            _typeNameTable[7] = "Windows.UI.Color";
            _typeNameTable[8] = "System.ValueType";
            _typeNameTable[9] = "Object";
            _typeNameTable[10] = "JalvoZa.Comments.AROpacityPicker";
            _typeNameTable[11] = "JalvoZa.Comments.AuthorNameDialog";
            _typeNameTable[12] = "JalvoZa.Comments.ReplyItem";
            _typeNameTable[13] = "Windows.UI.Xaml.Controls.Grid";
            _typeNameTable[14] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[15] = "JalvoZa.Common.TextLowerCaseConverter";
            _typeNameTable[16] = "JalvoZa.Controls.TextAppNameReplacer";
            _typeNameTable[17] = "JalvoZa.Controls.AnalyticsOptInDialog";
            _typeNameTable[18] = "JalvoZa.Controls.BookmarksListView";
            _typeNameTable[19] = "ARComponentDll.BookmarkCollection";
            _typeNameTable[20] = "JalvoZa.Controls.BookmarksPanel";
            _typeNameTable[21] = "Boolean";
            _typeNameTable[22] = "JalvoZa.ErrorPanel";
            _typeNameTable[23] = "String";
            _typeNameTable[24] = "JalvoZa.Controls.PlatformPage";
            _typeNameTable[25] = "JalvoZa.Common.LayoutAwarePage";
            _typeNameTable[26] = "Windows.UI.Xaml.Controls.Page";
            _typeNameTable[27] = "System.Nullable`1<Windows.Graphics.Display.DisplayOrientations>";
            _typeNameTable[28] = "JalvoZa.InProgressPanel";
            _typeNameTable[29] = "JalvoZa.Controls.FileProgressView";
            _typeNameTable[30] = "JalvoZa.Controls.ExternalLauncher";
            _typeNameTable[31] = "JalvoZa.Converters.DocumentIconConverter";
            _typeNameTable[32] = "JalvoZa.Converters.FloatToPercentConverter";
            _typeNameTable[33] = "JalvoZa.Converters.ContinuousPageViewConverter";
            _typeNameTable[34] = "JalvoZa.Converters.ContinuousPageViewSpacingConverter";
            _typeNameTable[35] = "JalvoZa.Converters.SinglePageViewConverter";
            _typeNameTable[36] = "JalvoZa.PageView";
            _typeNameTable[37] = "ARComponentDll.Page";
            _typeNameTable[38] = "Int32";
            _typeNameTable[39] = "Windows.UI.Xaml.Media.GeneralTransform";
            _typeNameTable[40] = "JalvoZa.DocumentView";
            _typeNameTable[41] = "ARComponentDll.DocViewManager";
            _typeNameTable[42] = "ARComponentDll.PDFViewMode";
            _typeNameTable[43] = "System.Enum";
            _typeNameTable[44] = "ARComponentDll.ViewDestination";
            _typeNameTable[45] = "HomeScreen.Controls.ProgressPage";
            _typeNameTable[46] = "HomeScreen.Controls.PageTitle";
            _typeNameTable[47] = "Windows.UI.Xaml.Media.ImageSource";
            _typeNameTable[48] = "HomeScreen.RalleLio.RalleLioIntroPage";
            _typeNameTable[49] = "HomeScreen.RalleLio.WorkFlowControl";
            _typeNameTable[50] = "HomeScreen.RalleLio.RalleLioUploadControl";
            _typeNameTable[51] = "HomeScreen.RalleLio.CreatePDFControl";
            _typeNameTable[52] = "Byte";
            _typeNameTable[53] = "HomeScreen.RalleLio.BooleanToColorConverter";
            _typeNameTable[54] = "HomeScreen.RalleLio.ExportOptions";
            _typeNameTable[55] = "HomeScreen.RalleLio.ExportPDFControl";
            _typeNameTable[56] = "HomeScreen.RalleLio.ShareFileControl";
            _typeNameTable[57] = "HomeScreen.InternalStoragePage";
            _typeNameTable[58] = "HomeScreen.Controls.FolderViewPage";
            _typeNameTable[59] = "Windows.UI.Xaml.Controls.CommandBar";
            _typeNameTable[60] = "HomeScreen.SDCardStoragePage";
            _typeNameTable[61] = "HomeScreen.RalleLio.RalleLioPage";
            _typeNameTable[62] = "JalvoZa.OneDrive.REST.OneDrivePage";
            _typeNameTable[63] = "JalvoZa.Controls.DummyXamlClass";
            _typeNameTable[64] = "HomeScreen.Controls.ButtonContent";
            _typeNameTable[65] = "Windows.UI.Xaml.FrameworkElement";
            _typeNameTable[66] = "HomeScreen.Help";
            _typeNameTable[67] = "HomeScreen.Account";
            _typeNameTable[68] = "JalvoZa.Common.BindableBase";
            _typeNameTable[69] = "HomeScreen.SubscriptionState";
            _typeNameTable[70] = "HomeScreen.SubscribeEnabledConverter";
            _typeNameTable[71] = "HomeScreen.SubscribeLabel";
            _typeNameTable[72] = "HomeScreen.MyAccount";
            _typeNameTable[73] = "HomeScreen.SignInPage";
            _typeNameTable[74] = "HomeScreen.SubscribeRalleLioPage";
            _typeNameTable[75] = "HomeScreen.SubscribeExportPDFPage";
            _typeNameTable[76] = "HomeScreen.SubscriptionStateVisibilityConverter";
            _typeNameTable[77] = "HomeScreen.SubscribePDFPackPage";
            _typeNameTable[78] = "JalvoZa.OneDrive.REST.OneDriveIntroPage";
            _typeNameTable[79] = "HomeScreen.PlacesList";
            _typeNameTable[80] = "HomeScreen.Recent.RecentFilesView";
            _typeNameTable[81] = "MVVM.FrameworkElementBehaviors";
            _typeNameTable[82] = "System.Windows.Input.ICommand";
            _typeNameTable[83] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[84] = "JalvoZa.Converters.IntegerToVisibilityConverter";
            _typeNameTable[85] = "HomeScreen.View.BooleanToSelectionModeConverter";
            _typeNameTable[86] = "HomeScreen.View.FolderViewItem";
            _typeNameTable[87] = "MVVM.ListViewBehaviors";
            _typeNameTable[88] = "HomeScreen.View.FileSourceView";
            _typeNameTable[89] = "JalvoZa.Common.BooleanToVisibilityConverter";
            _typeNameTable[90] = "JalvoZa.Converters.ObjectToVisibilityConverter";
            _typeNameTable[91] = "JalvoZa.Converters.IntegerToBooleanConverter";
            _typeNameTable[92] = "HomeScreen.View.PlaceHolderView";
            _typeNameTable[93] = "HomeScreen.View.RealFileView";
            _typeNameTable[94] = "HomeScreen.View.RealFolderView";
            _typeNameTable[95] = "JalvoZa.SettingsUI.AboutSettingsControl";
            _typeNameTable[96] = "JalvoZa.SettingsUI.AccessTokenBehaviorEnumToBooleanConverter";
            _typeNameTable[97] = "JalvoZa.Converters.EnumToBooleanConverter";
            _typeNameTable[98] = "JalvoZa.SettingsUI.DebugSettingsControl";
            _typeNameTable[99] = "JalvoZa.SettingsUI.LoggingSettingsControl";
            _typeNameTable[100] = "JalvoZa.SettingsUI.OptionsSettingsControl";
            _typeNameTable[101] = "JalvoZa.LocalizedStrings";
            _typeNameTable[102] = "JalvoZa.ThemedIcons";
            _typeNameTable[103] = "JalvoZa.AppBarIcons";
            _typeNameTable[104] = "JalvoZa.Converters.VisibilityInverter";
            _typeNameTable[105] = "JalvoZa.Converters.DateConverter";
            _typeNameTable[106] = "JalvoZa.Converters.FileSizeConverter";
            _typeNameTable[107] = "JalvoZa.Converters.PageNumberConverter";
            _typeNameTable[108] = "JalvoZa.Converters.PageNumberBorderWidthConverter";
            _typeNameTable[109] = "JalvoZa.DocumentWindow";
            _typeNameTable[110] = "JalvoZa.PasswordDialogLayout";
            _typeNameTable[111] = "HomeScreen.Recent.RecentFilesPlaceView";
            _typeNameTable[112] = "HomeScreen.PivotStartPage";
            _typeNameTable[113] = "JalvoZa.Converters.StringToBooleanConverter";
            _typeNameTable[114] = "JalvoZa.SaveAsDialogControl";
            _typeNameTable[115] = "Files.IFile";
            _typeNameTable[116] = "JalvoZa.SettingsUI.SettingsControlWrapper";
            _typeNameTable[117] = "JalvoZa.SettingsUI.AboutSettingsPage";
            _typeNameTable[118] = "JalvoZa.SettingsUI.DebugSettingsPage";
            _typeNameTable[119] = "JalvoZa.SettingsUI.LoggingSettingsPage";
            _typeNameTable[120] = "JalvoZa.SettingsUI.OptionsSettingsPage";
            _typeNameTable[121] = "JalvoZa.SettingsUI.SettingsPage";
            _typeNameTable[122] = "System.Collections.Generic.IList`1<JalvoZa.SettingsUI.SettingsPageItem>";
            _typeNameTable[123] = "JalvoZa.SettingsUI.SettingsPageItem";
            _typeNameTable[124] = "System.Func`1<System.Threading.Tasks.Task>";
            _typeNameTable[125] = "System.MulticastDelegate";
            _typeNameTable[126] = "System.Delegate";
            _typeNameTable[127] = "JalvoZa.Controls.ARAppBarImageButton";
            _typeNameTable[128] = "Windows.UI.Xaml.Controls.AppBarButton";
            _typeNameTable[129] = "JalvoZa.Controls.ARAppBarImageToggleButton";
            _typeNameTable[130] = "Windows.UI.Xaml.Controls.AppBarToggleButton";
            _typeNameTable[131] = "Windows.Devices.Input.PointerDeviceType";
            _typeNameTable[132] = "JalvoZa.Controls.ARFlyout";
            _typeNameTable[133] = "Windows.UI.Xaml.Media.SolidColorBrush";
            _typeNameTable[134] = "Windows.UI.Xaml.Thickness";
            _typeNameTable[135] = "JalvoZa.Controls.ARFrame";
            _typeNameTable[136] = "Windows.UI.Xaml.Controls.Frame";
            _typeNameTable[137] = "JalvoZa.Controls.ARHintPopup";
            _typeNameTable[138] = "ARComponentDll.Bookmark";
            _typeNameTable[139] = "ARComponentDll.BindableList";
            _typeNameTable[140] = "ARComponentDll.BindableBase";
            _typeNameTable[141] = "UInt32";
            _typeNameTable[142] = "System.Type";
            _typeNameTable[143] = "ARComponentDll.PDFPanel";
            _typeNameTable[144] = "Windows.Foundation.Size";
            _typeNameTable[145] = "ARComponentDll.Document";

            _typeTable = new Type[146];
            _typeTable[0] = typeof(global::JalvoZa.Comments.AnnotationPopup);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[2] = typeof(global::JalvoZa.Comments.ARColorPalette);
            _typeTable[3] = typeof(global::JalvoZa.Comments.AROpacityButton);
            _typeTable[4] = typeof(global::Windows.UI.Xaml.Controls.Button);
            _typeTable[5] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[6] = typeof(global::System.Double);
            _typeTable[7] = typeof(global::Windows.UI.Color);
            _typeTable[8] = typeof(global::System.ValueType);
            _typeTable[9] = typeof(global::System.Object);
            _typeTable[10] = typeof(global::JalvoZa.Comments.AROpacityPicker);
            _typeTable[11] = typeof(global::JalvoZa.Comments.AuthorNameDialog);
            _typeTable[12] = typeof(global::JalvoZa.Comments.ReplyItem);
            _typeTable[13] = typeof(global::Windows.UI.Xaml.Controls.Grid);
            _typeTable[14] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[15] = typeof(global::JalvoZa.Common.TextLowerCaseConverter);
            _typeTable[16] = typeof(global::JalvoZa.Controls.TextAppNameReplacer);
            _typeTable[17] = typeof(global::JalvoZa.Controls.AnalyticsOptInDialog);
            _typeTable[18] = typeof(global::JalvoZa.Controls.BookmarksListView);
            _typeTable[19] = typeof(global::ARComponentDll.BookmarkCollection);
            _typeTable[20] = typeof(global::JalvoZa.Controls.BookmarksPanel);
            _typeTable[21] = typeof(global::System.Boolean);
            _typeTable[22] = typeof(global::ErrorPanel);
            _typeTable[23] = typeof(global::System.String);
            _typeTable[24] = typeof(global::JalvoZa.Controls.PlatformPage);
            _typeTable[25] = typeof(global::JalvoZa.Common.LayoutAwarePage);
            _typeTable[26] = typeof(global::Windows.UI.Xaml.Controls.Page);
            _typeTable[27] = typeof(global::System.Nullable<global::Windows.Graphics.Display.DisplayOrientations>);
            _typeTable[28] = typeof(global::InProgressPanel);
            _typeTable[29] = typeof(global::JalvoZa.Controls.FileProgressView);
            _typeTable[30] = typeof(global::JalvoZa.Controls.ExternalLauncher);
            _typeTable[31] = typeof(global::JalvoZa.Converters.DocumentIconConverter);
            _typeTable[32] = typeof(global::JalvoZa.Converters.FloatToPercentConverter);
            _typeTable[33] = typeof(global::JalvoZa.Converters.ContinuousPageViewConverter);
            _typeTable[34] = typeof(global::JalvoZa.Converters.ContinuousPageViewSpacingConverter);
            _typeTable[35] = typeof(global::JalvoZa.Converters.SinglePageViewConverter);
            _typeTable[36] = typeof(global::PageView);
            _typeTable[37] = typeof(global::ARComponentDll.Page);
            _typeTable[38] = typeof(global::System.Int32);
            _typeTable[39] = typeof(global::Windows.UI.Xaml.Media.GeneralTransform);
            _typeTable[40] = typeof(global::DocumentView);
            _typeTable[41] = typeof(global::ARComponentDll.DocViewManager);
            _typeTable[42] = typeof(global::ARComponentDll.PDFViewMode);
            _typeTable[43] = typeof(global::System.Enum);
            _typeTable[44] = typeof(global::ARComponentDll.ViewDestination);
            _typeTable[45] = typeof(global::HomeScreen.Controls.ProgressPage);
            _typeTable[46] = typeof(global::HomeScreen.Controls.PageTitle);
            _typeTable[47] = typeof(global::Windows.UI.Xaml.Media.ImageSource);
            _typeTable[48] = typeof(global::HomeScreen.RalleLio.RalleLioIntroPage);
            _typeTable[49] = typeof(global::HomeScreen.RalleLio.WorkFlowControl);
            _typeTable[50] = typeof(global::HomeScreen.RalleLio.RalleLioUploadControl);
            _typeTable[51] = typeof(global::HomeScreen.RalleLio.CreatePDFControl);
            _typeTable[52] = typeof(global::System.Byte);
            _typeTable[53] = typeof(global::HomeScreen.RalleLio.BooleanToColorConverter);
            _typeTable[54] = typeof(global::HomeScreen.RalleLio.ExportOptions);
            _typeTable[55] = typeof(global::HomeScreen.RalleLio.ExportPDFControl);
            _typeTable[56] = typeof(global::HomeScreen.RalleLio.ShareFileControl);
            _typeTable[57] = typeof(global::HomeScreen.InternalStoragePage);
            _typeTable[58] = typeof(global::HomeScreen.Controls.FolderViewPage);
            _typeTable[59] = typeof(global::Windows.UI.Xaml.Controls.CommandBar);
            _typeTable[60] = typeof(global::HomeScreen.SDCardStoragePage);
            _typeTable[61] = typeof(global::HomeScreen.RalleLio.RalleLioPage);
            _typeTable[62] = typeof(global::JalvoZa.OneDrive.REST.OneDrivePage);
            _typeTable[63] = typeof(global::JalvoZa.Controls.DummyXamlClass);
            _typeTable[64] = typeof(global::HomeScreen.Controls.ButtonContent);
            _typeTable[65] = typeof(global::Windows.UI.Xaml.FrameworkElement);
            _typeTable[66] = typeof(global::HomeScreen.Help);
            _typeTable[67] = typeof(global::HomeScreen.Account);
            _typeTable[68] = typeof(global::JalvoZa.Common.BindableBase);
            _typeTable[69] = typeof(global::HomeScreen.SubscriptionState);
            _typeTable[70] = typeof(global::HomeScreen.SubscribeEnabledConverter);
            _typeTable[71] = typeof(global::HomeScreen.SubscribeLabel);
            _typeTable[72] = typeof(global::HomeScreen.MyAccount);
            _typeTable[73] = typeof(global::HomeScreen.SignInPage);
            _typeTable[74] = typeof(global::HomeScreen.SubscribeRalleLioPage);
            _typeTable[75] = typeof(global::HomeScreen.SubscribeExportPDFPage);
            _typeTable[76] = typeof(global::HomeScreen.SubscriptionStateVisibilityConverter);
            _typeTable[77] = typeof(global::HomeScreen.SubscribePDFPackPage);
            _typeTable[78] = typeof(global::JalvoZa.OneDrive.REST.OneDriveIntroPage);
            _typeTable[79] = typeof(global::HomeScreen.PlacesList);
            _typeTable[80] = typeof(global::HomeScreen.Recent.RecentFilesView);
            _typeTable[81] = typeof(global::MVVM.FrameworkElementBehaviors);
            _typeTable[82] = typeof(global::System.Windows.Input.ICommand);
            _typeTable[83] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[84] = typeof(global::JalvoZa.Converters.IntegerToVisibilityConverter);
            _typeTable[85] = typeof(global::HomeScreen.View.BooleanToSelectionModeConverter);
            _typeTable[86] = typeof(global::HomeScreen.View.FolderViewItem);
            _typeTable[87] = typeof(global::MVVM.ListViewBehaviors);
            _typeTable[88] = typeof(global::HomeScreen.View.FileSourceView);
            _typeTable[89] = typeof(global::JalvoZa.Common.BooleanToVisibilityConverter);
            _typeTable[90] = typeof(global::JalvoZa.Converters.ObjectToVisibilityConverter);
            _typeTable[91] = typeof(global::JalvoZa.Converters.IntegerToBooleanConverter);
            _typeTable[92] = typeof(global::HomeScreen.View.PlaceHolderView);
            _typeTable[93] = typeof(global::HomeScreen.View.RealFileView);
            _typeTable[94] = typeof(global::HomeScreen.View.RealFolderView);
            _typeTable[95] = typeof(global::JalvoZa.SettingsUI.AboutSettingsControl);
            _typeTable[96] = typeof(global::JalvoZa.SettingsUI.AccessTokenBehaviorEnumToBooleanConverter);
            _typeTable[97] = typeof(global::JalvoZa.Converters.EnumToBooleanConverter);
            _typeTable[98] = typeof(global::JalvoZa.SettingsUI.DebugSettingsControl);
            _typeTable[99] = typeof(global::JalvoZa.SettingsUI.LoggingSettingsControl);
            _typeTable[100] = typeof(global::JalvoZa.SettingsUI.OptionsSettingsControl);
            _typeTable[101] = typeof(global::LocalizedStrings);
            _typeTable[102] = typeof(global::ThemedIcons);
            _typeTable[103] = typeof(global::AppBarIcons);
            _typeTable[104] = typeof(global::JalvoZa.Converters.VisibilityInverter);
            _typeTable[105] = typeof(global::JalvoZa.Converters.DateConverter);
            _typeTable[106] = typeof(global::JalvoZa.Converters.FileSizeConverter);
            _typeTable[107] = typeof(global::JalvoZa.Converters.PageNumberConverter);
            _typeTable[108] = typeof(global::JalvoZa.Converters.PageNumberBorderWidthConverter);
            _typeTable[109] = typeof(global::DocumentWindow);
            _typeTable[110] = typeof(global::PasswordDialogLayout);
            _typeTable[111] = typeof(global::HomeScreen.Recent.RecentFilesPlaceView);
            _typeTable[112] = typeof(global::HomeScreen.PivotStartPage);
            _typeTable[113] = typeof(global::JalvoZa.Converters.StringToBooleanConverter);
            _typeTable[114] = typeof(global::SaveAsDialogControl);
            _typeTable[115] = typeof(global::Files.IFile);
            _typeTable[116] = typeof(global::JalvoZa.SettingsUI.SettingsControlWrapper);
            _typeTable[117] = typeof(global::JalvoZa.SettingsUI.AboutSettingsPage);
            _typeTable[118] = typeof(global::JalvoZa.SettingsUI.DebugSettingsPage);
            _typeTable[119] = typeof(global::JalvoZa.SettingsUI.LoggingSettingsPage);
            _typeTable[120] = typeof(global::JalvoZa.SettingsUI.OptionsSettingsPage);
            _typeTable[121] = typeof(global::JalvoZa.SettingsUI.SettingsPage);
            _typeTable[122] = typeof(global::System.Collections.Generic.IList<global::JalvoZa.SettingsUI.SettingsPageItem>);
            _typeTable[123] = typeof(global::JalvoZa.SettingsUI.SettingsPageItem);
            _typeTable[124] = typeof(global::System.Func<global::System.Threading.Tasks.Task>);
            _typeTable[125] = typeof(global::System.MulticastDelegate);
            _typeTable[126] = typeof(global::System.Delegate);
            _typeTable[127] = typeof(global::JalvoZa.Controls.ARAppBarImageButton);
            _typeTable[128] = typeof(global::Windows.UI.Xaml.Controls.AppBarButton);
            _typeTable[129] = typeof(global::JalvoZa.Controls.ARAppBarImageToggleButton);
            _typeTable[130] = typeof(global::Windows.UI.Xaml.Controls.AppBarToggleButton);
            _typeTable[131] = typeof(global::Windows.Devices.Input.PointerDeviceType);
            _typeTable[132] = typeof(global::JalvoZa.Controls.ARFlyout);
            _typeTable[133] = typeof(global::Windows.UI.Xaml.Media.SolidColorBrush);
            _typeTable[134] = typeof(global::Windows.UI.Xaml.Thickness);
            _typeTable[135] = typeof(global::JalvoZa.Controls.ARFrame);
            _typeTable[136] = typeof(global::Windows.UI.Xaml.Controls.Frame);
            _typeTable[137] = typeof(global::JalvoZa.Controls.ARHintPopup);
            _typeTable[138] = typeof(global::ARComponentDll.Bookmark);
            _typeTable[139] = typeof(global::ARComponentDll.BindableList);
            _typeTable[140] = typeof(global::ARComponentDll.BindableBase);
            _typeTable[141] = typeof(global::System.UInt32);
            _typeTable[142] = typeof(global::System.Type);
            _typeTable[143] = typeof(global::ARComponentDll.PDFPanel);
            _typeTable[144] = typeof(global::Windows.Foundation.Size);
            _typeTable[145] = typeof(global::ARComponentDll.Document);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        private int LookupTypeIndexByType(Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }

            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }

            return -1;
        }

        private object Activate_3_AROpacityButton() { return new global::JalvoZa.Comments.AROpacityButton(); }
        private object Activate_15_TextLowerCaseConverter() { return new global::JalvoZa.Common.TextLowerCaseConverter(); }
        private object Activate_16_TextAppNameReplacer() { return new global::JalvoZa.Controls.TextAppNameReplacer(); }
        private object Activate_18_BookmarksListView() { return new global::JalvoZa.Controls.BookmarksListView(); }
        private object Activate_22_ErrorPanel() { return new global::ErrorPanel(); }
        private object Activate_24_PlatformPage() { return new global::JalvoZa.Controls.PlatformPage(); }
        private object Activate_25_LayoutAwarePage() { return new global::JalvoZa.Common.LayoutAwarePage(); }
        private object Activate_28_InProgressPanel() { return new global::InProgressPanel(); }
        private object Activate_29_FileProgressView() { return new global::JalvoZa.Controls.FileProgressView(); }
        private object Activate_30_ExternalLauncher() { return new global::JalvoZa.Controls.ExternalLauncher(); }
        private object Activate_31_DocumentIconConverter() { return new global::JalvoZa.Converters.DocumentIconConverter(); }
        private object Activate_32_FloatToPercentConverter() { return new global::JalvoZa.Converters.FloatToPercentConverter(); }
        private object Activate_33_ContinuousPageViewConverter() { return new global::JalvoZa.Converters.ContinuousPageViewConverter(); }
        private object Activate_34_ContinuousPageViewSpacingConverter() { return new global::JalvoZa.Converters.ContinuousPageViewSpacingConverter(); }
        private object Activate_35_SinglePageViewConverter() { return new global::JalvoZa.Converters.SinglePageViewConverter(); }
        private object Activate_36_PageView() { return new global::PageView(); }
        private object Activate_40_DocumentView() { return new global::DocumentView(); }
        private object Activate_41_DocViewManager() { return new global::ARComponentDll.DocViewManager(); }
        private object Activate_46_PageTitle() { return new global::HomeScreen.Controls.PageTitle(); }
        private object Activate_48_RalleLioIntroPage() { return new global::HomeScreen.RalleLio.RalleLioIntroPage(); }
        private object Activate_53_BooleanToColorConverter() { return new global::HomeScreen.RalleLio.BooleanToColorConverter(); }
        private object Activate_54_ExportOptions() { return new global::HomeScreen.RalleLio.ExportOptions(); }
        private object Activate_57_InternalStoragePage() { return new global::HomeScreen.InternalStoragePage(); }
        private object Activate_60_SDCardStoragePage() { return new global::HomeScreen.SDCardStoragePage(); }
        private object Activate_61_RalleLioPage() { return new global::HomeScreen.RalleLio.RalleLioPage(); }
        private object Activate_62_OneDrivePage() { return new global::JalvoZa.OneDrive.REST.OneDrivePage(); }
        private object Activate_63_DummyXamlClass() { return new global::JalvoZa.Controls.DummyXamlClass(); }
        private object Activate_64_ButtonContent() { return new global::HomeScreen.Controls.ButtonContent(); }
        private object Activate_66_Help() { return new global::HomeScreen.Help(); }
        private object Activate_67_Account() { return new global::HomeScreen.Account(); }
        private object Activate_70_SubscribeEnabledConverter() { return new global::HomeScreen.SubscribeEnabledConverter(); }
        private object Activate_71_SubscribeLabel() { return new global::HomeScreen.SubscribeLabel(); }
        private object Activate_72_MyAccount() { return new global::HomeScreen.MyAccount(); }
        private object Activate_73_SignInPage() { return new global::HomeScreen.SignInPage(); }
        private object Activate_74_SubscribeRalleLioPage() { return new global::HomeScreen.SubscribeRalleLioPage(); }
        private object Activate_75_SubscribeExportPDFPage() { return new global::HomeScreen.SubscribeExportPDFPage(); }
        private object Activate_76_SubscriptionStateVisibilityConverter() { return new global::HomeScreen.SubscriptionStateVisibilityConverter(); }
        private object Activate_77_SubscribePDFPackPage() { return new global::HomeScreen.SubscribePDFPackPage(); }
        private object Activate_78_OneDriveIntroPage() { return new global::JalvoZa.OneDrive.REST.OneDriveIntroPage(); }
        private object Activate_79_PlacesList() { return new global::HomeScreen.PlacesList(); }
        private object Activate_80_RecentFilesView() { return new global::HomeScreen.Recent.RecentFilesView(); }
        private object Activate_84_IntegerToVisibilityConverter() { return new global::JalvoZa.Converters.IntegerToVisibilityConverter(); }
        private object Activate_85_BooleanToSelectionModeConverter() { return new global::HomeScreen.View.BooleanToSelectionModeConverter(); }
        private object Activate_86_FolderViewItem() { return new global::HomeScreen.View.FolderViewItem(); }
        private object Activate_88_FileSourceView() { return new global::HomeScreen.View.FileSourceView(); }
        private object Activate_89_BooleanToVisibilityConverter() { return new global::JalvoZa.Common.BooleanToVisibilityConverter(); }
        private object Activate_90_ObjectToVisibilityConverter() { return new global::JalvoZa.Converters.ObjectToVisibilityConverter(); }
        private object Activate_91_IntegerToBooleanConverter() { return new global::JalvoZa.Converters.IntegerToBooleanConverter(); }
        private object Activate_92_PlaceHolderView() { return new global::HomeScreen.View.PlaceHolderView(); }
        private object Activate_93_RealFileView() { return new global::HomeScreen.View.RealFileView(); }
        private object Activate_94_RealFolderView() { return new global::HomeScreen.View.RealFolderView(); }
        private object Activate_95_AboutSettingsControl() { return new global::JalvoZa.SettingsUI.AboutSettingsControl(); }
        private object Activate_96_AccessTokenBehaviorEnumToBooleanConverter() { return new global::JalvoZa.SettingsUI.AccessTokenBehaviorEnumToBooleanConverter(); }
        private object Activate_97_EnumToBooleanConverter() { return new global::JalvoZa.Converters.EnumToBooleanConverter(); }
        private object Activate_98_DebugSettingsControl() { return new global::JalvoZa.SettingsUI.DebugSettingsControl(); }
        private object Activate_99_LoggingSettingsControl() { return new global::JalvoZa.SettingsUI.LoggingSettingsControl(); }
        private object Activate_100_OptionsSettingsControl() { return new global::JalvoZa.SettingsUI.OptionsSettingsControl(); }
        private object Activate_101_LocalizedStrings() { return new global::LocalizedStrings(); }
        private object Activate_102_ThemedIcons() { return new global::ThemedIcons(); }
        private object Activate_103_AppBarIcons() { return new global::AppBarIcons(); }
        private object Activate_104_VisibilityInverter() { return new global::JalvoZa.Converters.VisibilityInverter(); }
        private object Activate_105_DateConverter() { return new global::JalvoZa.Converters.DateConverter(); }
        private object Activate_106_FileSizeConverter() { return new global::JalvoZa.Converters.FileSizeConverter(); }
        private object Activate_107_PageNumberConverter() { return new global::JalvoZa.Converters.PageNumberConverter(); }
        private object Activate_108_PageNumberBorderWidthConverter() { return new global::JalvoZa.Converters.PageNumberBorderWidthConverter(); }
        private object Activate_109_DocumentWindow() { return new global::DocumentWindow(); }
        private object Activate_110_PasswordDialogLayout() { return new global::PasswordDialogLayout(); }
        private object Activate_111_RecentFilesPlaceView() { return new global::HomeScreen.Recent.RecentFilesPlaceView(); }
        private object Activate_112_PivotStartPage() { return new global::HomeScreen.PivotStartPage(); }
        private object Activate_113_StringToBooleanConverter() { return new global::JalvoZa.Converters.StringToBooleanConverter(); }
        private object Activate_116_SettingsControlWrapper() { return new global::JalvoZa.SettingsUI.SettingsControlWrapper(); }
        private object Activate_117_AboutSettingsPage() { return new global::JalvoZa.SettingsUI.AboutSettingsPage(); }
        private object Activate_118_DebugSettingsPage() { return new global::JalvoZa.SettingsUI.DebugSettingsPage(); }
        private object Activate_119_LoggingSettingsPage() { return new global::JalvoZa.SettingsUI.LoggingSettingsPage(); }
        private object Activate_120_OptionsSettingsPage() { return new global::JalvoZa.SettingsUI.OptionsSettingsPage(); }
        private object Activate_121_SettingsPage() { return new global::JalvoZa.SettingsUI.SettingsPage(); }
        private object Activate_127_ARAppBarImageButton() { return new global::JalvoZa.Controls.ARAppBarImageButton(); }
        private object Activate_129_ARAppBarImageToggleButton() { return new global::JalvoZa.Controls.ARAppBarImageToggleButton(); }
        private object Activate_132_ARFlyout() { return new global::JalvoZa.Controls.ARFlyout(); }
        private object Activate_135_ARFrame() { return new global::JalvoZa.Controls.ARFrame(); }
        private object Activate_143_PDFPanel() { return new global::ARComponentDll.PDFPanel(); }
        private object Activate_145_Document() { return new global::ARComponentDll.Document(); }

        private void VectorAdd_122_IList(object instance, object item)
        {
            System.Collections.Generic.ICollection<global::JalvoZa.SettingsUI.SettingsPageItem> collection = (System.Collections.Generic.ICollection<global::JalvoZa.SettingsUI.SettingsPageItem>)instance;
            global::JalvoZa.SettingsUI.SettingsPageItem newItem = (global::JalvoZa.SettingsUI.SettingsPageItem)item;
            collection.Add(newItem);
        }

        private IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0: // JalvoZa.Comments.AnnotationPopup
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 1: // Windows.UI.Xaml.Controls.UserControl
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 2: // JalvoZa.Comments.ARColorPalette
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 3: // JalvoZa.Comments.AROpacityButton
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_3_AROpacityButton;
                    userType.AddMemberName("OpacityValue");
                    userType.AddMemberName("Color");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 4: // Windows.UI.Xaml.Controls.Button
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 5: // Windows.UI.Xaml.Controls.ContentControl
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 6: // Double
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 7: // Windows.UI.Color
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.AddMemberName("A");
                    userType.AddMemberName("B");
                    userType.AddMemberName("G");
                    userType.AddMemberName("R");
                    xamlType = userType;
                }
                break;
            case 8: // System.ValueType
                {
                    xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                }
                break;
            case 9: // Object
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 10: // JalvoZa.Comments.AROpacityPicker
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 11: // JalvoZa.Comments.AuthorNameDialog
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 12: // JalvoZa.Comments.ReplyItem
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 13: // Windows.UI.Xaml.Controls.Grid
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 14: // Windows.UI.Xaml.Controls.Panel
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 15: // JalvoZa.Common.TextLowerCaseConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_15_TextLowerCaseConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 16: // JalvoZa.Controls.TextAppNameReplacer
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_16_TextAppNameReplacer;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 17: // JalvoZa.Controls.AnalyticsOptInDialog
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 18: // JalvoZa.Controls.BookmarksListView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_18_BookmarksListView;
                    userType.AddMemberName("Bookmarks");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 19: // ARComponentDll.BookmarkCollection
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 20: // JalvoZa.Controls.BookmarksPanel
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.AddMemberName("IsOpen");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 21: // Boolean
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 22: // JalvoZa.ErrorPanel
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_22_ErrorPanel;
                    userType.AddMemberName("Text");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 23: // String
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 24: // JalvoZa.Controls.PlatformPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Common.LayoutAwarePage"));
                    userType.Activator = Activate_24_PlatformPage;
                    userType.AddMemberName("AutoRotation");
                    userType.AddMemberName("IsBackButtonEnabled");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 25: // JalvoZa.Common.LayoutAwarePage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_25_LayoutAwarePage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 26: // Windows.UI.Xaml.Controls.Page
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 27: // System.Nullable`1<Windows.Graphics.Display.DisplayOrientations>
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 28: // JalvoZa.InProgressPanel
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_28_InProgressPanel;
                    userType.AddMemberName("Text");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 29: // JalvoZa.Controls.FileProgressView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_29_FileProgressView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 30: // JalvoZa.Controls.ExternalLauncher
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_30_ExternalLauncher;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 31: // JalvoZa.Converters.DocumentIconConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_31_DocumentIconConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 32: // JalvoZa.Converters.FloatToPercentConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_32_FloatToPercentConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 33: // JalvoZa.Converters.ContinuousPageViewConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_33_ContinuousPageViewConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 34: // JalvoZa.Converters.ContinuousPageViewSpacingConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_34_ContinuousPageViewSpacingConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 35: // JalvoZa.Converters.SinglePageViewConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_35_SinglePageViewConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 36: // JalvoZa.PageView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                    userType.Activator = Activate_36_PageView;
                    userType.AddMemberName("Page");
                    userType.AddMemberName("PageNum");
                    userType.AddMemberName("PageTransform");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 37: // ARComponentDll.Page
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Surface");
                    userType.AddMemberName("Thumbnail");
                    userType.AddMemberName("Size");
                    userType.AddMemberName("PageNum");
                    userType.AddMemberName("Document");
                    userType.SetIsBindable();
                    xamlType = userType;
                }
                break;
            case 38: // Int32
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 39: // Windows.UI.Xaml.Media.GeneralTransform
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 40: // JalvoZa.DocumentView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_40_DocumentView;
                    userType.AddMemberName("DocViewManager");
                    userType.AddMemberName("CurrentPageNumber");
                    userType.AddMemberName("CanShowZoomInButton");
                    userType.AddMemberName("ViewMode");
                    userType.AddMemberName("ScrollViewerOffsets");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 41: // ARComponentDll.DocViewManager
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 42: // ARComponentDll.PDFViewMode
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("kContinuous", ARComponentDll.PDFViewMode.kContinuous);
                    userType.AddEnumValue("kSinglePage", ARComponentDll.PDFViewMode.kSinglePage);
                    userType.AddEnumValue("kReflowText", ARComponentDll.PDFViewMode.kReflowText);
                    userType.AddEnumValue("kTwoUp", ARComponentDll.PDFViewMode.kTwoUp);
                    userType.AddEnumValue("kInvalidViewMode", ARComponentDll.PDFViewMode.kInvalidViewMode);
                    xamlType = userType;
                }
                break;
            case 43: // System.Enum
                {
                    xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                }
                break;
            case 44: // ARComponentDll.ViewDestination
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 45: // HomeScreen.Controls.ProgressPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 46: // HomeScreen.Controls.PageTitle
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_46_PageTitle;
                    userType.AddMemberName("Title");
                    userType.AddMemberName("Icon");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 47: // Windows.UI.Xaml.Media.ImageSource
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 48: // HomeScreen.RalleLio.RalleLioIntroPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_48_RalleLioIntroPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 49: // HomeScreen.RalleLio.WorkFlowControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 50: // HomeScreen.RalleLio.RalleLioUploadControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.RalleLio.WorkFlowControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 51: // HomeScreen.RalleLio.CreatePDFControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.RalleLio.WorkFlowControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 52: // Byte
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 53: // HomeScreen.RalleLio.BooleanToColorConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_53_BooleanToColorConverter;
                    userType.AddMemberName("TrueColor");
                    userType.AddMemberName("FalseColor");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 54: // HomeScreen.RalleLio.ExportOptions
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_54_ExportOptions;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 55: // HomeScreen.RalleLio.ExportPDFControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.RalleLio.WorkFlowControl"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 56: // HomeScreen.RalleLio.ShareFileControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.RalleLio.WorkFlowControl"));
                    userType.AddMemberName("LinkLabel");
                    userType.AddMemberName("RequestAuthorizationText");
                    userType.AddMemberName("AllowButtonText");
                    userType.AddMemberName("CancelButtonText");
                    userType.AddMemberName("ProgressLabel");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 57: // HomeScreen.InternalStoragePage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.FolderViewPage"));
                    userType.Activator = Activate_57_InternalStoragePage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 58: // HomeScreen.Controls.FolderViewPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.AddMemberName("Title");
                    userType.AddMemberName("Icon");
                    userType.AddMemberName("CommandBar");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 59: // Windows.UI.Xaml.Controls.CommandBar
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 60: // HomeScreen.SDCardStoragePage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.FolderViewPage"));
                    userType.Activator = Activate_60_SDCardStoragePage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 61: // HomeScreen.RalleLio.RalleLioPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.FolderViewPage"));
                    userType.Activator = Activate_61_RalleLioPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 62: // JalvoZa.OneDrive.REST.OneDrivePage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.FolderViewPage"));
                    userType.Activator = Activate_62_OneDrivePage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 63: // JalvoZa.Controls.DummyXamlClass
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_63_DummyXamlClass;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 64: // HomeScreen.Controls.ButtonContent
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_64_ButtonContent;
                    userType.AddMemberName("Icon");
                    userType.AddMemberName("Heading");
                    userType.AddMemberName("Note");
                    userType.AddMemberName("OptionalContent");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 65: // Windows.UI.Xaml.FrameworkElement
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 66: // HomeScreen.Help
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_66_Help;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 67: // HomeScreen.Account
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Common.BindableBase"));
                    userType.Activator = Activate_67_Account;
                    userType.AddMemberName("IsSignedIn");
                    userType.AddMemberName("AdobeID");
                    userType.AddMemberName("StorageSubscriptionState");
                    userType.AddMemberName("EPDFSubscriptionState");
                    userType.AddMemberName("AcrobatBasicSubscriptionState");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 68: // JalvoZa.Common.BindableBase
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 69: // HomeScreen.SubscriptionState
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("kIsSubscribed", HomeScreen.SubscriptionState.kIsSubscribed);
                    userType.AddEnumValue("kNotSubscribed", HomeScreen.SubscriptionState.kNotSubscribed);
                    userType.AddEnumValue("kProcessing", HomeScreen.SubscriptionState.kProcessing);
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 70: // HomeScreen.SubscribeEnabledConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_70_SubscribeEnabledConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 71: // HomeScreen.SubscribeLabel
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_71_SubscribeLabel;
                    userType.AddMemberName("SubscriptionState");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 72: // HomeScreen.MyAccount
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_72_MyAccount;
                    userType.AddMemberName("AccountInfo");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 73: // HomeScreen.SignInPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_73_SignInPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 74: // HomeScreen.SubscribeRalleLioPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_74_SubscribeRalleLioPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 75: // HomeScreen.SubscribeExportPDFPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_75_SubscribeExportPDFPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 76: // HomeScreen.SubscriptionStateVisibilityConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_76_SubscriptionStateVisibilityConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 77: // HomeScreen.SubscribePDFPackPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_77_SubscribePDFPackPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 78: // JalvoZa.OneDrive.REST.OneDriveIntroPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("HomeScreen.Controls.ProgressPage"));
                    userType.Activator = Activate_78_OneDriveIntroPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 79: // HomeScreen.PlacesList
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_79_PlacesList;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 80: // HomeScreen.Recent.RecentFilesView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_80_RecentFilesView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 81: // MVVM.FrameworkElementBehaviors
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Loaded");
                    userType.AddMemberName("Unloaded");
                    userType.AddMemberName("Tapped");
                    userType.AddMemberName("Holding");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 82: // System.Windows.Input.ICommand
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, null);
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 83: // Windows.UI.Xaml.DependencyObject
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 84: // JalvoZa.Converters.IntegerToVisibilityConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_84_IntegerToVisibilityConverter;
                    userType.AddMemberName("Invert");
                    userType.AddMemberName("Index");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 85: // HomeScreen.View.BooleanToSelectionModeConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_85_BooleanToSelectionModeConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 86: // HomeScreen.View.FolderViewItem
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_86_FolderViewItem;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 87: // MVVM.ListViewBehaviors
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("SelectionChanged");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 88: // HomeScreen.View.FileSourceView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_88_FileSourceView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 89: // JalvoZa.Common.BooleanToVisibilityConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_89_BooleanToVisibilityConverter;
                    userType.AddMemberName("Invert");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 90: // JalvoZa.Converters.ObjectToVisibilityConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_90_ObjectToVisibilityConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 91: // JalvoZa.Converters.IntegerToBooleanConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_91_IntegerToBooleanConverter;
                    userType.AddMemberName("Index");
                    userType.AddMemberName("Invert");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 92: // HomeScreen.View.PlaceHolderView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_92_PlaceHolderView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 93: // HomeScreen.View.RealFileView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_93_RealFileView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 94: // HomeScreen.View.RealFolderView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_94_RealFolderView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 95: // JalvoZa.SettingsUI.AboutSettingsControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_95_AboutSettingsControl;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 96: // JalvoZa.SettingsUI.AccessTokenBehaviorEnumToBooleanConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Converters.EnumToBooleanConverter"));
                    userType.Activator = Activate_96_AccessTokenBehaviorEnumToBooleanConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 97: // JalvoZa.Converters.EnumToBooleanConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_97_EnumToBooleanConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 98: // JalvoZa.SettingsUI.DebugSettingsControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_98_DebugSettingsControl;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 99: // JalvoZa.SettingsUI.LoggingSettingsControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_99_LoggingSettingsControl;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 100: // JalvoZa.SettingsUI.OptionsSettingsControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_100_OptionsSettingsControl;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 101: // JalvoZa.LocalizedStrings
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_101_LocalizedStrings;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 102: // JalvoZa.ThemedIcons
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_102_ThemedIcons;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 103: // JalvoZa.AppBarIcons
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_103_AppBarIcons;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 104: // JalvoZa.Converters.VisibilityInverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_104_VisibilityInverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 105: // JalvoZa.Converters.DateConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_105_DateConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 106: // JalvoZa.Converters.FileSizeConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_106_FileSizeConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 107: // JalvoZa.Converters.PageNumberConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_107_PageNumberConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 108: // JalvoZa.Converters.PageNumberBorderWidthConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_108_PageNumberBorderWidthConverter;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 109: // JalvoZa.DocumentWindow
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_109_DocumentWindow;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 110: // JalvoZa.PasswordDialogLayout
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_110_PasswordDialogLayout;
                    userType.AddMemberName("AttemptCount");
                    userType.AddMemberName("EnteredPassword");
                    userType.AddMemberName("FileName");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 111: // HomeScreen.Recent.RecentFilesPlaceView
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_111_RecentFilesPlaceView;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 112: // HomeScreen.PivotStartPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_112_PivotStartPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 113: // JalvoZa.Converters.StringToBooleanConverter
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_113_StringToBooleanConverter;
                    userType.AddMemberName("Invert");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 114: // JalvoZa.SaveAsDialogControl
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.AddMemberName("Source");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 115: // Files.IFile
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, null);
                    userType.SetIsReturnTypeStub();
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 116: // JalvoZa.SettingsUI.SettingsControlWrapper
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_116_SettingsControlWrapper;
                    userType.AddMemberName("PageContent");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 117: // JalvoZa.SettingsUI.AboutSettingsPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_117_AboutSettingsPage;
                    userType.AddMemberName("ViewModel");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 118: // JalvoZa.SettingsUI.DebugSettingsPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_118_DebugSettingsPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 119: // JalvoZa.SettingsUI.LoggingSettingsPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_119_LoggingSettingsPage;
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 120: // JalvoZa.SettingsUI.OptionsSettingsPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_120_OptionsSettingsPage;
                    userType.AddMemberName("ViewModel");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 121: // JalvoZa.SettingsUI.SettingsPage
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("JalvoZa.Controls.PlatformPage"));
                    userType.Activator = Activate_121_SettingsPage;
                    userType.AddMemberName("Items");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 122: // System.Collections.Generic.IList`1<JalvoZa.SettingsUI.SettingsPageItem>
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, null);
                    userType.CollectionAdd = VectorAdd_122_IList;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 123: // JalvoZa.SettingsUI.SettingsPageItem
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Label");
                    userType.AddMemberName("Selected");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 124: // System.Func`1<System.Threading.Tasks.Task>
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 125: // System.MulticastDelegate
                {
                    xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                }
                break;
            case 126: // System.Delegate
                {
                    xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                }
                break;
            case 127: // JalvoZa.Controls.ARAppBarImageButton
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.AppBarButton"));
                    userType.Activator = Activate_127_ARAppBarImageButton;
                    userType.AddMemberName("DefaultImagePath");
                    userType.AddMemberName("AlternateImagePath");
                    userType.AddMemberName("ShowBorder");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 128: // Windows.UI.Xaml.Controls.AppBarButton
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 129: // JalvoZa.Controls.ARAppBarImageToggleButton
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.AppBarToggleButton"));
                    userType.Activator = Activate_129_ARAppBarImageToggleButton;
                    userType.AddMemberName("PointerDeviceTypeForButtonPress");
                    userType.AddMemberName("GroupName");
                    userType.AddMemberName("DefaultImagePath");
                    userType.AddMemberName("AlternateImagePath");
                    userType.AddMemberName("ShowBorder");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 130: // Windows.UI.Xaml.Controls.AppBarToggleButton
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 131: // Windows.Devices.Input.PointerDeviceType
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Touch", Windows.Devices.Input.PointerDeviceType.Touch);
                    userType.AddEnumValue("Pen", Windows.Devices.Input.PointerDeviceType.Pen);
                    userType.AddEnumValue("Mouse", Windows.Devices.Input.PointerDeviceType.Mouse);
                    xamlType = userType;
                }
                break;
            case 132: // JalvoZa.Controls.ARFlyout
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userType.Activator = Activate_132_ARFlyout;
                    userType.AddMemberName("HeaderForeground");
                    userType.AddMemberName("HeaderBackground");
                    userType.AddMemberName("Title");
                    userType.AddMemberName("IsOpen");
                    userType.AddMemberName("FlyoutWidth");
                    userType.AddMemberName("FlyoutHeaderMargin");
                    userType.AddMemberName("BackCommand");
                    userType.AddMemberName("FlyoutImageSource");
                    userType.AddMemberName("CanGoBack");
                    userType.AddMemberName("SmallLogoImageSource");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 133: // Windows.UI.Xaml.Media.SolidColorBrush
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 134: // Windows.UI.Xaml.Thickness
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 135: // JalvoZa.Controls.ARFrame
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Frame"));
                    userType.Activator = Activate_135_ARFrame;
                    userType.AddMemberName("OverlayContent");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 136: // Windows.UI.Xaml.Controls.Frame
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 137: // JalvoZa.Controls.ARHintPopup
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userType.AddMemberName("HintIconWidth");
                    userType.AddMemberName("HintIconHeight");
                    userType.AddMemberName("HintBackgroundOpacity");
                    userType.AddMemberName("HintTextMargin");
                    userType.AddMemberName("MinWidthInset");
                    userType.AddMemberName("IsOpen");
                    userType.AddMemberName("HintIcon");
                    userType.AddMemberName("ShowIcon");
                    userType.AddMemberName("HintText");
                    userType.SetIsLocalType();
                    xamlType = userType;
                }
                break;
            case 138: // ARComponentDll.Bookmark
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Parent");
                    userType.AddMemberName("Children");
                    userType.AddMemberName("HasChildren");
                    userType.AddMemberName("Text");
                    userType.SetIsBindable();
                    xamlType = userType;
                }
                break;
            case 139: // ARComponentDll.BindableList
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("ARComponentDll.BindableBase"));
                    userType.AddMemberName("NumItems");
                    userType.SetIsBindable();
                    xamlType = userType;
                }
                break;
            case 140: // ARComponentDll.BindableBase
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.AddMemberName("Type");
                    xamlType = userType;
                }
                break;
            case 141: // UInt32
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 142: // System.Type
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            case 143: // ARComponentDll.PDFPanel
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                    userType.Activator = Activate_143_PDFPanel;
                    userType.AddMemberName("Page");
                    userType.SetIsBindable();
                    xamlType = userType;
                }
                break;
            case 144: // Windows.Foundation.Size
                {
                    xamlType = new XamlSystemBaseType(typeName, type);
                }
                break;
            case 145: // ARComponentDll.Document
                {
                    XamlUserType userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                }
                break;
            }
            return xamlType;
        }
        private object get_0_AROpacityButton_OpacityValue(object instance)
        {
            return ((global::JalvoZa.Comments.AROpacityButton)instance).OpacityValue;
        }
        private void set_0_AROpacityButton_OpacityValue(object instance, object Value)
        {
            ((global::JalvoZa.Comments.AROpacityButton)instance).OpacityValue = (global::System.Double)Value;
        }
        private void set_1_AROpacityButton_Color(object instance, object Value)
        {
            ((global::JalvoZa.Comments.AROpacityButton)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_2_BookmarksListView_Bookmarks(object instance)
        {
            return ((global::JalvoZa.Controls.BookmarksListView)instance).Bookmarks;
        }
        private void set_2_BookmarksListView_Bookmarks(object instance, object Value)
        {
            ((global::JalvoZa.Controls.BookmarksListView)instance).Bookmarks = (global::ARComponentDll.BookmarkCollection)Value;
        }
        private object get_3_BookmarksPanel_IsOpen(object instance)
        {
            return ((global::JalvoZa.Controls.BookmarksPanel)instance).IsOpen;
        }
        private void set_3_BookmarksPanel_IsOpen(object instance, object Value)
        {
            ((global::JalvoZa.Controls.BookmarksPanel)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_4_ErrorPanel_Text(object instance)
        {
            return ((global::ErrorPanel)instance).Text;
        }
        private void set_4_ErrorPanel_Text(object instance, object Value)
        {
            ((global::ErrorPanel)instance).Text = (global::System.String)Value;
        }
        private object get_5_PlatformPage_AutoRotation(object instance)
        {
            return ((global::JalvoZa.Controls.PlatformPage)instance).AutoRotation;
        }
        private void set_5_PlatformPage_AutoRotation(object instance, object Value)
        {
            ((global::JalvoZa.Controls.PlatformPage)instance).AutoRotation = (global::System.Nullable<global::Windows.Graphics.Display.DisplayOrientations>)Value;
        }
        private object get_6_PlatformPage_IsBackButtonEnabled(object instance)
        {
            return ((global::JalvoZa.Controls.PlatformPage)instance).IsBackButtonEnabled;
        }
        private void set_6_PlatformPage_IsBackButtonEnabled(object instance, object Value)
        {
            ((global::JalvoZa.Controls.PlatformPage)instance).IsBackButtonEnabled = (global::System.Boolean)Value;
        }
        private object get_7_InProgressPanel_Text(object instance)
        {
            return ((global::InProgressPanel)instance).Text;
        }
        private void set_7_InProgressPanel_Text(object instance, object Value)
        {
            ((global::InProgressPanel)instance).Text = (global::System.String)Value;
        }
        private object get_8_PageView_Page(object instance)
        {
            return ((global::PageView)instance).Page;
        }
        private void set_8_PageView_Page(object instance, object Value)
        {
            ((global::PageView)instance).Page = (global::ARComponentDll.Page)Value;
        }
        private object get_9_PageView_PageNum(object instance)
        {
            return ((global::PageView)instance).PageNum;
        }
        private object get_10_PageView_PageTransform(object instance)
        {
            return ((global::PageView)instance).PageTransform;
        }
        private object get_11_DocumentView_DocViewManager(object instance)
        {
            return ((global::DocumentView)instance).DocViewManager;
        }
        private object get_12_DocumentView_CurrentPageNumber(object instance)
        {
            return ((global::DocumentView)instance).CurrentPageNumber;
        }
        private void set_12_DocumentView_CurrentPageNumber(object instance, object Value)
        {
            ((global::DocumentView)instance).CurrentPageNumber = (global::System.Int32)Value;
        }
        private object get_13_DocumentView_CanShowZoomInButton(object instance)
        {
            return ((global::DocumentView)instance).CanShowZoomInButton;
        }
        private void set_13_DocumentView_CanShowZoomInButton(object instance, object Value)
        {
            ((global::DocumentView)instance).CanShowZoomInButton = (global::System.Boolean)Value;
        }
        private object get_14_DocumentView_ViewMode(object instance)
        {
            return ((global::DocumentView)instance).ViewMode;
        }
        private void set_14_DocumentView_ViewMode(object instance, object Value)
        {
            ((global::DocumentView)instance).ViewMode = (global::ARComponentDll.PDFViewMode)Value;
        }
        private object get_15_DocumentView_ScrollViewerOffsets(object instance)
        {
            return ((global::DocumentView)instance).ScrollViewerOffsets;
        }
        private void set_15_DocumentView_ScrollViewerOffsets(object instance, object Value)
        {
            ((global::DocumentView)instance).ScrollViewerOffsets = (global::ARComponentDll.ViewDestination)Value;
        }
        private object get_16_PageTitle_Title(object instance)
        {
            return ((global::HomeScreen.Controls.PageTitle)instance).Title;
        }
        private void set_16_PageTitle_Title(object instance, object Value)
        {
            ((global::HomeScreen.Controls.PageTitle)instance).Title = (global::System.String)Value;
        }
        private object get_17_PageTitle_Icon(object instance)
        {
            return ((global::HomeScreen.Controls.PageTitle)instance).Icon;
        }
        private void set_17_PageTitle_Icon(object instance, object Value)
        {
            ((global::HomeScreen.Controls.PageTitle)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_18_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }
        private void set_18_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsType = (global::Windows.UI.Color)instance;
            instanceAsType.A = (global::System.Byte)Value;
        }
        private object get_19_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }
        private void set_19_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsType = (global::Windows.UI.Color)instance;
            instanceAsType.B = (global::System.Byte)Value;
        }
        private object get_20_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }
        private void set_20_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsType = (global::Windows.UI.Color)instance;
            instanceAsType.G = (global::System.Byte)Value;
        }
        private object get_21_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }
        private void set_21_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsType = (global::Windows.UI.Color)instance;
            instanceAsType.R = (global::System.Byte)Value;
        }
        private object get_22_BooleanToColorConverter_TrueColor(object instance)
        {
            return ((global::HomeScreen.RalleLio.BooleanToColorConverter)instance).TrueColor;
        }
        private void set_22_BooleanToColorConverter_TrueColor(object instance, object Value)
        {
            ((global::HomeScreen.RalleLio.BooleanToColorConverter)instance).TrueColor = (global::System.Object)Value;
        }
        private object get_23_BooleanToColorConverter_FalseColor(object instance)
        {
            return ((global::HomeScreen.RalleLio.BooleanToColorConverter)instance).FalseColor;
        }
        private void set_23_BooleanToColorConverter_FalseColor(object instance, object Value)
        {
            ((global::HomeScreen.RalleLio.BooleanToColorConverter)instance).FalseColor = (global::System.Object)Value;
        }
        private object get_24_ShareFileControl_LinkLabel(object instance)
        {
            return ((global::HomeScreen.RalleLio.ShareFileControl)instance).LinkLabel;
        }
        private object get_25_ShareFileControl_RequestAuthorizationText(object instance)
        {
            return ((global::HomeScreen.RalleLio.ShareFileControl)instance).RequestAuthorizationText;
        }
        private object get_26_ShareFileControl_AllowButtonText(object instance)
        {
            return ((global::HomeScreen.RalleLio.ShareFileControl)instance).AllowButtonText;
        }
        private object get_27_ShareFileControl_CancelButtonText(object instance)
        {
            return ((global::HomeScreen.RalleLio.ShareFileControl)instance).CancelButtonText;
        }
        private object get_28_ShareFileControl_ProgressLabel(object instance)
        {
            return ((global::HomeScreen.RalleLio.ShareFileControl)instance).ProgressLabel;
        }
        private object get_29_FolderViewPage_Title(object instance)
        {
            return ((global::HomeScreen.Controls.FolderViewPage)instance).Title;
        }
        private void set_29_FolderViewPage_Title(object instance, object Value)
        {
            ((global::HomeScreen.Controls.FolderViewPage)instance).Title = (global::System.String)Value;
        }
        private object get_30_FolderViewPage_Icon(object instance)
        {
            return ((global::HomeScreen.Controls.FolderViewPage)instance).Icon;
        }
        private void set_30_FolderViewPage_Icon(object instance, object Value)
        {
            ((global::HomeScreen.Controls.FolderViewPage)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_31_FolderViewPage_CommandBar(object instance)
        {
            return ((global::HomeScreen.Controls.FolderViewPage)instance).CommandBar;
        }
        private object get_32_ButtonContent_Icon(object instance)
        {
            return ((global::HomeScreen.Controls.ButtonContent)instance).Icon;
        }
        private void set_32_ButtonContent_Icon(object instance, object Value)
        {
            ((global::HomeScreen.Controls.ButtonContent)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_33_ButtonContent_Heading(object instance)
        {
            return ((global::HomeScreen.Controls.ButtonContent)instance).Heading;
        }
        private void set_33_ButtonContent_Heading(object instance, object Value)
        {
            ((global::HomeScreen.Controls.ButtonContent)instance).Heading = (global::System.String)Value;
        }
        private object get_34_ButtonContent_Note(object instance)
        {
            return ((global::HomeScreen.Controls.ButtonContent)instance).Note;
        }
        private void set_34_ButtonContent_Note(object instance, object Value)
        {
            ((global::HomeScreen.Controls.ButtonContent)instance).Note = (global::System.String)Value;
        }
        private object get_35_ButtonContent_OptionalContent(object instance)
        {
            return ((global::HomeScreen.Controls.ButtonContent)instance).OptionalContent;
        }
        private void set_35_ButtonContent_OptionalContent(object instance, object Value)
        {
            ((global::HomeScreen.Controls.ButtonContent)instance).OptionalContent = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }
        private object get_36_Account_IsSignedIn(object instance)
        {
            return ((global::HomeScreen.Account)instance).IsSignedIn;
        }
        private object get_37_Account_AdobeID(object instance)
        {
            return ((global::HomeScreen.Account)instance).AdobeID;
        }
        private object get_38_Account_StorageSubscriptionState(object instance)
        {
            return ((global::HomeScreen.Account)instance).StorageSubscriptionState;
        }
        private object get_39_Account_EPDFSubscriptionState(object instance)
        {
            return ((global::HomeScreen.Account)instance).EPDFSubscriptionState;
        }
        private object get_40_Account_AcrobatBasicSubscriptionState(object instance)
        {
            return ((global::HomeScreen.Account)instance).AcrobatBasicSubscriptionState;
        }
        private object get_41_SubscribeLabel_SubscriptionState(object instance)
        {
            return ((global::HomeScreen.SubscribeLabel)instance).SubscriptionState;
        }
        private void set_41_SubscribeLabel_SubscriptionState(object instance, object Value)
        {
            ((global::HomeScreen.SubscribeLabel)instance).SubscriptionState = (global::HomeScreen.SubscriptionState)Value;
        }
        private object get_42_MyAccount_AccountInfo(object instance)
        {
            return ((global::HomeScreen.MyAccount)instance).AccountInfo;
        }
        private void set_42_MyAccount_AccountInfo(object instance, object Value)
        {
            ((global::HomeScreen.MyAccount)instance).AccountInfo = (global::HomeScreen.Account)Value;
        }
        private object get_43_FrameworkElementBehaviors_Loaded(object instance)
        {
            return global::MVVM.FrameworkElementBehaviors.GetLoaded((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_43_FrameworkElementBehaviors_Loaded(object instance, object Value)
        {
            global::MVVM.FrameworkElementBehaviors.SetLoaded((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_44_FrameworkElementBehaviors_Unloaded(object instance)
        {
            return global::MVVM.FrameworkElementBehaviors.GetUnloaded((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_44_FrameworkElementBehaviors_Unloaded(object instance, object Value)
        {
            global::MVVM.FrameworkElementBehaviors.SetUnloaded((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_45_FrameworkElementBehaviors_Tapped(object instance)
        {
            return global::MVVM.FrameworkElementBehaviors.GetTapped((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_45_FrameworkElementBehaviors_Tapped(object instance, object Value)
        {
            global::MVVM.FrameworkElementBehaviors.SetTapped((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_46_FrameworkElementBehaviors_Holding(object instance)
        {
            return global::MVVM.FrameworkElementBehaviors.GetHolding((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_46_FrameworkElementBehaviors_Holding(object instance, object Value)
        {
            global::MVVM.FrameworkElementBehaviors.SetHolding((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_47_IntegerToVisibilityConverter_Invert(object instance)
        {
            return ((global::JalvoZa.Converters.IntegerToVisibilityConverter)instance).Invert;
        }
        private void set_47_IntegerToVisibilityConverter_Invert(object instance, object Value)
        {
            ((global::JalvoZa.Converters.IntegerToVisibilityConverter)instance).Invert = (global::System.String)Value;
        }
        private object get_48_IntegerToVisibilityConverter_Index(object instance)
        {
            return ((global::JalvoZa.Converters.IntegerToVisibilityConverter)instance).Index;
        }
        private void set_48_IntegerToVisibilityConverter_Index(object instance, object Value)
        {
            ((global::JalvoZa.Converters.IntegerToVisibilityConverter)instance).Index = (global::System.String)Value;
        }
        private object get_49_ListViewBehaviors_SelectionChanged(object instance)
        {
            return global::MVVM.ListViewBehaviors.GetSelectionChanged((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_49_ListViewBehaviors_SelectionChanged(object instance, object Value)
        {
            global::MVVM.ListViewBehaviors.SetSelectionChanged((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_50_BooleanToVisibilityConverter_Invert(object instance)
        {
            return ((global::JalvoZa.Common.BooleanToVisibilityConverter)instance).Invert;
        }
        private void set_50_BooleanToVisibilityConverter_Invert(object instance, object Value)
        {
            ((global::JalvoZa.Common.BooleanToVisibilityConverter)instance).Invert = (global::System.String)Value;
        }
        private object get_51_IntegerToBooleanConverter_Index(object instance)
        {
            return ((global::JalvoZa.Converters.IntegerToBooleanConverter)instance).Index;
        }
        private void set_51_IntegerToBooleanConverter_Index(object instance, object Value)
        {
            ((global::JalvoZa.Converters.IntegerToBooleanConverter)instance).Index = (global::System.String)Value;
        }
        private object get_52_IntegerToBooleanConverter_Invert(object instance)
        {
            return ((global::JalvoZa.Converters.IntegerToBooleanConverter)instance).Invert;
        }
        private void set_52_IntegerToBooleanConverter_Invert(object instance, object Value)
        {
            ((global::JalvoZa.Converters.IntegerToBooleanConverter)instance).Invert = (global::System.String)Value;
        }
        private object get_53_PasswordDialogLayout_AttemptCount(object instance)
        {
            return ((global::PasswordDialogLayout)instance).AttemptCount;
        }
        private void set_53_PasswordDialogLayout_AttemptCount(object instance, object Value)
        {
            ((global::PasswordDialogLayout)instance).AttemptCount = (global::System.Int32)Value;
        }
        private object get_54_PasswordDialogLayout_EnteredPassword(object instance)
        {
            return ((global::PasswordDialogLayout)instance).EnteredPassword;
        }
        private void set_55_PasswordDialogLayout_FileName(object instance, object Value)
        {
            ((global::PasswordDialogLayout)instance).FileName = (global::System.String)Value;
        }
        private object get_56_StringToBooleanConverter_Invert(object instance)
        {
            return ((global::JalvoZa.Converters.StringToBooleanConverter)instance).Invert;
        }
        private void set_56_StringToBooleanConverter_Invert(object instance, object Value)
        {
            ((global::JalvoZa.Converters.StringToBooleanConverter)instance).Invert = (global::System.String)Value;
        }
        private object get_57_SaveAsDialogControl_Source(object instance)
        {
            return ((global::SaveAsDialogControl)instance).Source;
        }
        private object get_58_SettingsControlWrapper_PageContent(object instance)
        {
            return ((global::JalvoZa.SettingsUI.SettingsControlWrapper)instance).PageContent;
        }
        private void set_58_SettingsControlWrapper_PageContent(object instance, object Value)
        {
            ((global::JalvoZa.SettingsUI.SettingsControlWrapper)instance).PageContent = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }
        private object get_59_AboutSettingsPage_ViewModel(object instance)
        {
            return ((global::JalvoZa.SettingsUI.AboutSettingsPage)instance).ViewModel;
        }
        private object get_60_OptionsSettingsPage_ViewModel(object instance)
        {
            return ((global::JalvoZa.SettingsUI.OptionsSettingsPage)instance).ViewModel;
        }
        private object get_61_SettingsPage_Items(object instance)
        {
            return ((global::JalvoZa.SettingsUI.SettingsPage)instance).Items;
        }
        private object get_62_SettingsPageItem_Label(object instance)
        {
            return ((global::JalvoZa.SettingsUI.SettingsPageItem)instance).Label;
        }
        private object get_63_SettingsPageItem_Selected(object instance)
        {
            return ((global::JalvoZa.SettingsUI.SettingsPageItem)instance).Selected;
        }
        private object get_64_ARAppBarImageButton_DefaultImagePath(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageButton)instance).DefaultImagePath;
        }
        private void set_64_ARAppBarImageButton_DefaultImagePath(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageButton)instance).DefaultImagePath = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_65_ARAppBarImageButton_AlternateImagePath(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageButton)instance).AlternateImagePath;
        }
        private void set_65_ARAppBarImageButton_AlternateImagePath(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageButton)instance).AlternateImagePath = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_66_ARAppBarImageButton_ShowBorder(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageButton)instance).ShowBorder;
        }
        private void set_66_ARAppBarImageButton_ShowBorder(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageButton)instance).ShowBorder = (global::System.Boolean)Value;
        }
        private object get_67_ARAppBarImageToggleButton_PointerDeviceTypeForButtonPress(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).PointerDeviceTypeForButtonPress;
        }
        private void set_67_ARAppBarImageToggleButton_PointerDeviceTypeForButtonPress(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).PointerDeviceTypeForButtonPress = (global::Windows.Devices.Input.PointerDeviceType)Value;
        }
        private object get_68_ARAppBarImageToggleButton_GroupName(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).GroupName;
        }
        private void set_68_ARAppBarImageToggleButton_GroupName(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).GroupName = (global::System.String)Value;
        }
        private object get_69_ARAppBarImageToggleButton_DefaultImagePath(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).DefaultImagePath;
        }
        private void set_69_ARAppBarImageToggleButton_DefaultImagePath(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).DefaultImagePath = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_70_ARAppBarImageToggleButton_AlternateImagePath(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).AlternateImagePath;
        }
        private void set_70_ARAppBarImageToggleButton_AlternateImagePath(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).AlternateImagePath = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_71_ARAppBarImageToggleButton_ShowBorder(object instance)
        {
            return ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).ShowBorder;
        }
        private void set_71_ARAppBarImageToggleButton_ShowBorder(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARAppBarImageToggleButton)instance).ShowBorder = (global::System.Boolean)Value;
        }
        private object get_72_ARFlyout_HeaderForeground(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).HeaderForeground;
        }
        private void set_72_ARFlyout_HeaderForeground(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).HeaderForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_73_ARFlyout_HeaderBackground(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).HeaderBackground;
        }
        private void set_73_ARFlyout_HeaderBackground(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).HeaderBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_74_ARFlyout_Title(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).Title;
        }
        private void set_74_ARFlyout_Title(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).Title = (global::System.String)Value;
        }
        private object get_75_ARFlyout_IsOpen(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).IsOpen;
        }
        private void set_75_ARFlyout_IsOpen(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_76_ARFlyout_FlyoutWidth(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutWidth;
        }
        private void set_76_ARFlyout_FlyoutWidth(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutWidth = (global::System.Double)Value;
        }
        private object get_77_ARFlyout_FlyoutHeaderMargin(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutHeaderMargin;
        }
        private void set_77_ARFlyout_FlyoutHeaderMargin(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutHeaderMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_78_ARFlyout_BackCommand(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).BackCommand;
        }
        private void set_78_ARFlyout_BackCommand(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).BackCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_79_ARFlyout_FlyoutImageSource(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutImageSource;
        }
        private void set_79_ARFlyout_FlyoutImageSource(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).FlyoutImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_80_ARFlyout_CanGoBack(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).CanGoBack;
        }
        private void set_80_ARFlyout_CanGoBack(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).CanGoBack = (global::System.Boolean)Value;
        }
        private object get_81_ARFlyout_SmallLogoImageSource(object instance)
        {
            return ((global::JalvoZa.Controls.ARFlyout)instance).SmallLogoImageSource;
        }
        private void set_81_ARFlyout_SmallLogoImageSource(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFlyout)instance).SmallLogoImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_82_ARFrame_OverlayContent(object instance)
        {
            return ((global::JalvoZa.Controls.ARFrame)instance).OverlayContent;
        }
        private void set_82_ARFrame_OverlayContent(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARFrame)instance).OverlayContent = (global::System.Object)Value;
        }
        private object get_83_ARHintPopup_HintIconWidth(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintIconWidth;
        }
        private void set_83_ARHintPopup_HintIconWidth(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintIconWidth = (global::System.Double)Value;
        }
        private object get_84_ARHintPopup_HintIconHeight(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintIconHeight;
        }
        private void set_84_ARHintPopup_HintIconHeight(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintIconHeight = (global::System.Double)Value;
        }
        private object get_85_ARHintPopup_HintBackgroundOpacity(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintBackgroundOpacity;
        }
        private void set_85_ARHintPopup_HintBackgroundOpacity(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintBackgroundOpacity = (global::System.Double)Value;
        }
        private object get_86_ARHintPopup_HintTextMargin(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintTextMargin;
        }
        private void set_86_ARHintPopup_HintTextMargin(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintTextMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_87_ARHintPopup_MinWidthInset(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).MinWidthInset;
        }
        private void set_87_ARHintPopup_MinWidthInset(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).MinWidthInset = (global::System.Double)Value;
        }
        private object get_88_ARHintPopup_IsOpen(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).IsOpen;
        }
        private void set_88_ARHintPopup_IsOpen(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_89_ARHintPopup_HintIcon(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintIcon;
        }
        private void set_89_ARHintPopup_HintIcon(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintIcon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_90_ARHintPopup_ShowIcon(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).ShowIcon;
        }
        private void set_90_ARHintPopup_ShowIcon(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).ShowIcon = (global::System.Boolean)Value;
        }
        private object get_91_ARHintPopup_HintText(object instance)
        {
            return ((global::JalvoZa.Controls.ARHintPopup)instance).HintText;
        }
        private void set_91_ARHintPopup_HintText(object instance, object Value)
        {
            ((global::JalvoZa.Controls.ARHintPopup)instance).HintText = (global::System.String)Value;
        }
        private object get_92_Bookmark_Parent(object instance)
        {
            return ((global::ARComponentDll.Bookmark)instance).Parent;
        }
        private object get_93_Bookmark_Children(object instance)
        {
            return ((global::ARComponentDll.Bookmark)instance).Children;
        }
        private object get_94_Bookmark_HasChildren(object instance)
        {
            return ((global::ARComponentDll.Bookmark)instance).HasChildren;
        }
        private object get_95_Bookmark_Text(object instance)
        {
            return ((global::ARComponentDll.Bookmark)instance).Text;
        }
        private object get_96_BindableList_NumItems(object instance)
        {
            return ((global::ARComponentDll.BindableList)instance).NumItems;
        }
        private object get_97_BindableBase_Type(object instance)
        {
            return ((global::ARComponentDll.BindableBase)instance).Type;
        }
        private object get_98_PDFPanel_Page(object instance)
        {
            return ((global::ARComponentDll.PDFPanel)instance).Page;
        }
        private void set_98_PDFPanel_Page(object instance, object Value)
        {
            ((global::ARComponentDll.PDFPanel)instance).Page = (global::ARComponentDll.Page)Value;
        }
        private object get_99_Page_Surface(object instance)
        {
            return ((global::ARComponentDll.Page)instance).Surface;
        }
        private object get_100_Page_Thumbnail(object instance)
        {
            return ((global::ARComponentDll.Page)instance).Thumbnail;
        }
        private object get_101_Page_Size(object instance)
        {
            return ((global::ARComponentDll.Page)instance).Size;
        }
        private object get_102_Page_PageNum(object instance)
        {
            return ((global::ARComponentDll.Page)instance).PageNum;
        }
        private object get_103_Page_Document(object instance)
        {
            return ((global::ARComponentDll.Page)instance).Document;
        }

        private IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;

            switch (longMemberName)
            {

            case "JalvoZa.Comments.AROpacityButton.OpacityValue":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Comments.AROpacityButton");
                    xamlMember = new XamlMember(this, "OpacityValue", "Double");
                    xamlMember.Getter = get_0_AROpacityButton_OpacityValue;
                    xamlMember.Setter = set_0_AROpacityButton_OpacityValue;
                }
                break;
            case "JalvoZa.Comments.AROpacityButton.Color":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Comments.AROpacityButton");
                    xamlMember = new XamlMember(this, "Color", "Windows.UI.Color");
                    xamlMember.Setter = set_1_AROpacityButton_Color;
                }
                break;
            case "JalvoZa.Controls.BookmarksListView.Bookmarks":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.BookmarksListView");
                    xamlMember = new XamlMember(this, "Bookmarks", "ARComponentDll.BookmarkCollection");
                    xamlMember.Getter = get_2_BookmarksListView_Bookmarks;
                    xamlMember.Setter = set_2_BookmarksListView_Bookmarks;
                }
                break;
            case "JalvoZa.Controls.BookmarksPanel.IsOpen":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.BookmarksPanel");
                    xamlMember = new XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.Getter = get_3_BookmarksPanel_IsOpen;
                    xamlMember.Setter = set_3_BookmarksPanel_IsOpen;
                }
                break;
            case "JalvoZa.ErrorPanel.Text":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.ErrorPanel");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_ErrorPanel_Text;
                    xamlMember.Setter = set_4_ErrorPanel_Text;
                }
                break;
            case "JalvoZa.Controls.PlatformPage.AutoRotation":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.PlatformPage");
                    xamlMember = new XamlMember(this, "AutoRotation", "System.Nullable`1<Windows.Graphics.Display.DisplayOrientations>");
                    xamlMember.Getter = get_5_PlatformPage_AutoRotation;
                    xamlMember.Setter = set_5_PlatformPage_AutoRotation;
                }
                break;
            case "JalvoZa.Controls.PlatformPage.IsBackButtonEnabled":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.PlatformPage");
                    xamlMember = new XamlMember(this, "IsBackButtonEnabled", "Boolean");
                    xamlMember.Getter = get_6_PlatformPage_IsBackButtonEnabled;
                    xamlMember.Setter = set_6_PlatformPage_IsBackButtonEnabled;
                }
                break;
            case "JalvoZa.InProgressPanel.Text":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.InProgressPanel");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_7_InProgressPanel_Text;
                    xamlMember.Setter = set_7_InProgressPanel_Text;
                }
                break;
            case "JalvoZa.PageView.Page":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PageView");
                    xamlMember = new XamlMember(this, "Page", "ARComponentDll.Page");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_PageView_Page;
                    xamlMember.Setter = set_8_PageView_Page;
                }
                break;
            case "JalvoZa.PageView.PageNum":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PageView");
                    xamlMember = new XamlMember(this, "PageNum", "Int32");
                    xamlMember.Getter = get_9_PageView_PageNum;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.PageView.PageTransform":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PageView");
                    xamlMember = new XamlMember(this, "PageTransform", "Windows.UI.Xaml.Media.GeneralTransform");
                    xamlMember.Getter = get_10_PageView_PageTransform;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.DocumentView.DocViewManager":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.DocumentView");
                    xamlMember = new XamlMember(this, "DocViewManager", "ARComponentDll.DocViewManager");
                    xamlMember.Getter = get_11_DocumentView_DocViewManager;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.DocumentView.CurrentPageNumber":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.DocumentView");
                    xamlMember = new XamlMember(this, "CurrentPageNumber", "Int32");
                    xamlMember.Getter = get_12_DocumentView_CurrentPageNumber;
                    xamlMember.Setter = set_12_DocumentView_CurrentPageNumber;
                }
                break;
            case "JalvoZa.DocumentView.CanShowZoomInButton":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.DocumentView");
                    xamlMember = new XamlMember(this, "CanShowZoomInButton", "Boolean");
                    xamlMember.Getter = get_13_DocumentView_CanShowZoomInButton;
                    xamlMember.Setter = set_13_DocumentView_CanShowZoomInButton;
                }
                break;
            case "JalvoZa.DocumentView.ViewMode":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.DocumentView");
                    xamlMember = new XamlMember(this, "ViewMode", "ARComponentDll.PDFViewMode");
                    xamlMember.Getter = get_14_DocumentView_ViewMode;
                    xamlMember.Setter = set_14_DocumentView_ViewMode;
                }
                break;
            case "JalvoZa.DocumentView.ScrollViewerOffsets":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.DocumentView");
                    xamlMember = new XamlMember(this, "ScrollViewerOffsets", "ARComponentDll.ViewDestination");
                    xamlMember.Getter = get_15_DocumentView_ScrollViewerOffsets;
                    xamlMember.Setter = set_15_DocumentView_ScrollViewerOffsets;
                }
                break;
            case "HomeScreen.Controls.PageTitle.Title":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.PageTitle");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_16_PageTitle_Title;
                    xamlMember.Setter = set_16_PageTitle_Title;
                }
                break;
            case "HomeScreen.Controls.PageTitle.Icon":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.PageTitle");
                    xamlMember = new XamlMember(this, "Icon", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_17_PageTitle_Icon;
                    xamlMember.Setter = set_17_PageTitle_Icon;
                }
                break;
            case "Windows.UI.Color.A":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "A", "Byte");
                    xamlMember.Getter = get_18_Color_A;
                    xamlMember.Setter = set_18_Color_A;
                }
                break;
            case "Windows.UI.Color.B":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "B", "Byte");
                    xamlMember.Getter = get_19_Color_B;
                    xamlMember.Setter = set_19_Color_B;
                }
                break;
            case "Windows.UI.Color.G":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "G", "Byte");
                    xamlMember.Getter = get_20_Color_G;
                    xamlMember.Setter = set_20_Color_G;
                }
                break;
            case "Windows.UI.Color.R":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "R", "Byte");
                    xamlMember.Getter = get_21_Color_R;
                    xamlMember.Setter = set_21_Color_R;
                }
                break;
            case "HomeScreen.RalleLio.BooleanToColorConverter.TrueColor":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.BooleanToColorConverter");
                    xamlMember = new XamlMember(this, "TrueColor", "Object");
                    xamlMember.Getter = get_22_BooleanToColorConverter_TrueColor;
                    xamlMember.Setter = set_22_BooleanToColorConverter_TrueColor;
                }
                break;
            case "HomeScreen.RalleLio.BooleanToColorConverter.FalseColor":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.BooleanToColorConverter");
                    xamlMember = new XamlMember(this, "FalseColor", "Object");
                    xamlMember.Getter = get_23_BooleanToColorConverter_FalseColor;
                    xamlMember.Setter = set_23_BooleanToColorConverter_FalseColor;
                }
                break;
            case "HomeScreen.RalleLio.ShareFileControl.LinkLabel":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.ShareFileControl");
                    xamlMember = new XamlMember(this, "LinkLabel", "String");
                    xamlMember.Getter = get_24_ShareFileControl_LinkLabel;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.RalleLio.ShareFileControl.RequestAuthorizationText":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.ShareFileControl");
                    xamlMember = new XamlMember(this, "RequestAuthorizationText", "String");
                    xamlMember.Getter = get_25_ShareFileControl_RequestAuthorizationText;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.RalleLio.ShareFileControl.AllowButtonText":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.ShareFileControl");
                    xamlMember = new XamlMember(this, "AllowButtonText", "String");
                    xamlMember.Getter = get_26_ShareFileControl_AllowButtonText;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.RalleLio.ShareFileControl.CancelButtonText":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.ShareFileControl");
                    xamlMember = new XamlMember(this, "CancelButtonText", "String");
                    xamlMember.Getter = get_27_ShareFileControl_CancelButtonText;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.RalleLio.ShareFileControl.ProgressLabel":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.RalleLio.ShareFileControl");
                    xamlMember = new XamlMember(this, "ProgressLabel", "String");
                    xamlMember.Getter = get_28_ShareFileControl_ProgressLabel;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Controls.FolderViewPage.Title":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.FolderViewPage");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_FolderViewPage_Title;
                    xamlMember.Setter = set_29_FolderViewPage_Title;
                }
                break;
            case "HomeScreen.Controls.FolderViewPage.Icon":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.FolderViewPage");
                    xamlMember = new XamlMember(this, "Icon", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_FolderViewPage_Icon;
                    xamlMember.Setter = set_30_FolderViewPage_Icon;
                }
                break;
            case "HomeScreen.Controls.FolderViewPage.CommandBar":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.FolderViewPage");
                    xamlMember = new XamlMember(this, "CommandBar", "Windows.UI.Xaml.Controls.CommandBar");
                    xamlMember.Getter = get_31_FolderViewPage_CommandBar;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Controls.ButtonContent.Icon":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.ButtonContent");
                    xamlMember = new XamlMember(this, "Icon", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_ButtonContent_Icon;
                    xamlMember.Setter = set_32_ButtonContent_Icon;
                }
                break;
            case "HomeScreen.Controls.ButtonContent.Heading":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.ButtonContent");
                    xamlMember = new XamlMember(this, "Heading", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_ButtonContent_Heading;
                    xamlMember.Setter = set_33_ButtonContent_Heading;
                }
                break;
            case "HomeScreen.Controls.ButtonContent.Note":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.ButtonContent");
                    xamlMember = new XamlMember(this, "Note", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_ButtonContent_Note;
                    xamlMember.Setter = set_34_ButtonContent_Note;
                }
                break;
            case "HomeScreen.Controls.ButtonContent.OptionalContent":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Controls.ButtonContent");
                    xamlMember = new XamlMember(this, "OptionalContent", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.Getter = get_35_ButtonContent_OptionalContent;
                    xamlMember.Setter = set_35_ButtonContent_OptionalContent;
                }
                break;
            case "HomeScreen.Account.IsSignedIn":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Account");
                    xamlMember = new XamlMember(this, "IsSignedIn", "Boolean");
                    xamlMember.Getter = get_36_Account_IsSignedIn;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Account.AdobeID":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Account");
                    xamlMember = new XamlMember(this, "AdobeID", "String");
                    xamlMember.Getter = get_37_Account_AdobeID;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Account.StorageSubscriptionState":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Account");
                    xamlMember = new XamlMember(this, "StorageSubscriptionState", "HomeScreen.SubscriptionState");
                    xamlMember.Getter = get_38_Account_StorageSubscriptionState;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Account.EPDFSubscriptionState":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Account");
                    xamlMember = new XamlMember(this, "EPDFSubscriptionState", "HomeScreen.SubscriptionState");
                    xamlMember.Getter = get_39_Account_EPDFSubscriptionState;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.Account.AcrobatBasicSubscriptionState":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.Account");
                    xamlMember = new XamlMember(this, "AcrobatBasicSubscriptionState", "HomeScreen.SubscriptionState");
                    xamlMember.Getter = get_40_Account_AcrobatBasicSubscriptionState;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "HomeScreen.SubscribeLabel.SubscriptionState":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.SubscribeLabel");
                    xamlMember = new XamlMember(this, "SubscriptionState", "HomeScreen.SubscriptionState");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_SubscribeLabel_SubscriptionState;
                    xamlMember.Setter = set_41_SubscribeLabel_SubscriptionState;
                }
                break;
            case "HomeScreen.MyAccount.AccountInfo":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("HomeScreen.MyAccount");
                    xamlMember = new XamlMember(this, "AccountInfo", "HomeScreen.Account");
                    xamlMember.Getter = get_42_MyAccount_AccountInfo;
                    xamlMember.Setter = set_42_MyAccount_AccountInfo;
                }
                break;
            case "MVVM.FrameworkElementBehaviors.Loaded":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("MVVM.FrameworkElementBehaviors");
                    xamlMember = new XamlMember(this, "Loaded", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_43_FrameworkElementBehaviors_Loaded;
                    xamlMember.Setter = set_43_FrameworkElementBehaviors_Loaded;
                }
                break;
            case "MVVM.FrameworkElementBehaviors.Unloaded":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("MVVM.FrameworkElementBehaviors");
                    xamlMember = new XamlMember(this, "Unloaded", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_44_FrameworkElementBehaviors_Unloaded;
                    xamlMember.Setter = set_44_FrameworkElementBehaviors_Unloaded;
                }
                break;
            case "MVVM.FrameworkElementBehaviors.Tapped":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("MVVM.FrameworkElementBehaviors");
                    xamlMember = new XamlMember(this, "Tapped", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_45_FrameworkElementBehaviors_Tapped;
                    xamlMember.Setter = set_45_FrameworkElementBehaviors_Tapped;
                }
                break;
            case "MVVM.FrameworkElementBehaviors.Holding":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("MVVM.FrameworkElementBehaviors");
                    xamlMember = new XamlMember(this, "Holding", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_46_FrameworkElementBehaviors_Holding;
                    xamlMember.Setter = set_46_FrameworkElementBehaviors_Holding;
                }
                break;
            case "JalvoZa.Converters.IntegerToVisibilityConverter.Invert":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Converters.IntegerToVisibilityConverter");
                    xamlMember = new XamlMember(this, "Invert", "String");
                    xamlMember.Getter = get_47_IntegerToVisibilityConverter_Invert;
                    xamlMember.Setter = set_47_IntegerToVisibilityConverter_Invert;
                }
                break;
            case "JalvoZa.Converters.IntegerToVisibilityConverter.Index":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Converters.IntegerToVisibilityConverter");
                    xamlMember = new XamlMember(this, "Index", "String");
                    xamlMember.Getter = get_48_IntegerToVisibilityConverter_Index;
                    xamlMember.Setter = set_48_IntegerToVisibilityConverter_Index;
                }
                break;
            case "MVVM.ListViewBehaviors.SelectionChanged":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("MVVM.ListViewBehaviors");
                    xamlMember = new XamlMember(this, "SelectionChanged", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_49_ListViewBehaviors_SelectionChanged;
                    xamlMember.Setter = set_49_ListViewBehaviors_SelectionChanged;
                }
                break;
            case "JalvoZa.Common.BooleanToVisibilityConverter.Invert":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Common.BooleanToVisibilityConverter");
                    xamlMember = new XamlMember(this, "Invert", "String");
                    xamlMember.Getter = get_50_BooleanToVisibilityConverter_Invert;
                    xamlMember.Setter = set_50_BooleanToVisibilityConverter_Invert;
                }
                break;
            case "JalvoZa.Converters.IntegerToBooleanConverter.Index":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Converters.IntegerToBooleanConverter");
                    xamlMember = new XamlMember(this, "Index", "String");
                    xamlMember.Getter = get_51_IntegerToBooleanConverter_Index;
                    xamlMember.Setter = set_51_IntegerToBooleanConverter_Index;
                }
                break;
            case "JalvoZa.Converters.IntegerToBooleanConverter.Invert":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Converters.IntegerToBooleanConverter");
                    xamlMember = new XamlMember(this, "Invert", "String");
                    xamlMember.Getter = get_52_IntegerToBooleanConverter_Invert;
                    xamlMember.Setter = set_52_IntegerToBooleanConverter_Invert;
                }
                break;
            case "JalvoZa.PasswordDialogLayout.AttemptCount":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PasswordDialogLayout");
                    xamlMember = new XamlMember(this, "AttemptCount", "Int32");
                    xamlMember.Getter = get_53_PasswordDialogLayout_AttemptCount;
                    xamlMember.Setter = set_53_PasswordDialogLayout_AttemptCount;
                }
                break;
            case "JalvoZa.PasswordDialogLayout.EnteredPassword":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PasswordDialogLayout");
                    xamlMember = new XamlMember(this, "EnteredPassword", "String");
                    xamlMember.Getter = get_54_PasswordDialogLayout_EnteredPassword;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.PasswordDialogLayout.FileName":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.PasswordDialogLayout");
                    xamlMember = new XamlMember(this, "FileName", "String");
                    xamlMember.Setter = set_55_PasswordDialogLayout_FileName;
                }
                break;
            case "JalvoZa.Converters.StringToBooleanConverter.Invert":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Converters.StringToBooleanConverter");
                    xamlMember = new XamlMember(this, "Invert", "String");
                    xamlMember.Getter = get_56_StringToBooleanConverter_Invert;
                    xamlMember.Setter = set_56_StringToBooleanConverter_Invert;
                }
                break;
            case "JalvoZa.SaveAsDialogControl.Source":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SaveAsDialogControl");
                    xamlMember = new XamlMember(this, "Source", "Files.IFile");
                    xamlMember.Getter = get_57_SaveAsDialogControl_Source;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.SettingsUI.SettingsControlWrapper.PageContent":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.SettingsControlWrapper");
                    xamlMember = new XamlMember(this, "PageContent", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_SettingsControlWrapper_PageContent;
                    xamlMember.Setter = set_58_SettingsControlWrapper_PageContent;
                }
                break;
            case "JalvoZa.SettingsUI.AboutSettingsPage.ViewModel":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.AboutSettingsPage");
                    xamlMember = new XamlMember(this, "ViewModel", "Object");
                    xamlMember.Getter = get_59_AboutSettingsPage_ViewModel;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.SettingsUI.OptionsSettingsPage.ViewModel":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.OptionsSettingsPage");
                    xamlMember = new XamlMember(this, "ViewModel", "Object");
                    xamlMember.Getter = get_60_OptionsSettingsPage_ViewModel;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.SettingsUI.SettingsPage.Items":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.SettingsPage");
                    xamlMember = new XamlMember(this, "Items", "System.Collections.Generic.IList`1<JalvoZa.SettingsUI.SettingsPageItem>");
                    xamlMember.Getter = get_61_SettingsPage_Items;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.SettingsUI.SettingsPageItem.Label":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.SettingsPageItem");
                    xamlMember = new XamlMember(this, "Label", "String");
                    xamlMember.Getter = get_62_SettingsPageItem_Label;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.SettingsUI.SettingsPageItem.Selected":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.SettingsUI.SettingsPageItem");
                    xamlMember = new XamlMember(this, "Selected", "System.Func`1<System.Threading.Tasks.Task>");
                    xamlMember.Getter = get_63_SettingsPageItem_Selected;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageButton.DefaultImagePath":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageButton");
                    xamlMember = new XamlMember(this, "DefaultImagePath", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_ARAppBarImageButton_DefaultImagePath;
                    xamlMember.Setter = set_64_ARAppBarImageButton_DefaultImagePath;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageButton.AlternateImagePath":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageButton");
                    xamlMember = new XamlMember(this, "AlternateImagePath", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_ARAppBarImageButton_AlternateImagePath;
                    xamlMember.Setter = set_65_ARAppBarImageButton_AlternateImagePath;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageButton.ShowBorder":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageButton");
                    xamlMember = new XamlMember(this, "ShowBorder", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_ARAppBarImageButton_ShowBorder;
                    xamlMember.Setter = set_66_ARAppBarImageButton_ShowBorder;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageToggleButton.PointerDeviceTypeForButtonPress":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageToggleButton");
                    xamlMember = new XamlMember(this, "PointerDeviceTypeForButtonPress", "Windows.Devices.Input.PointerDeviceType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_ARAppBarImageToggleButton_PointerDeviceTypeForButtonPress;
                    xamlMember.Setter = set_67_ARAppBarImageToggleButton_PointerDeviceTypeForButtonPress;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageToggleButton.GroupName":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageToggleButton");
                    xamlMember = new XamlMember(this, "GroupName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_ARAppBarImageToggleButton_GroupName;
                    xamlMember.Setter = set_68_ARAppBarImageToggleButton_GroupName;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageToggleButton.DefaultImagePath":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageToggleButton");
                    xamlMember = new XamlMember(this, "DefaultImagePath", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_ARAppBarImageToggleButton_DefaultImagePath;
                    xamlMember.Setter = set_69_ARAppBarImageToggleButton_DefaultImagePath;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageToggleButton.AlternateImagePath":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageToggleButton");
                    xamlMember = new XamlMember(this, "AlternateImagePath", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_ARAppBarImageToggleButton_AlternateImagePath;
                    xamlMember.Setter = set_70_ARAppBarImageToggleButton_AlternateImagePath;
                }
                break;
            case "JalvoZa.Controls.ARAppBarImageToggleButton.ShowBorder":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARAppBarImageToggleButton");
                    xamlMember = new XamlMember(this, "ShowBorder", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_ARAppBarImageToggleButton_ShowBorder;
                    xamlMember.Setter = set_71_ARAppBarImageToggleButton_ShowBorder;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.HeaderForeground":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "HeaderForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_ARFlyout_HeaderForeground;
                    xamlMember.Setter = set_72_ARFlyout_HeaderForeground;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.HeaderBackground":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "HeaderBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_ARFlyout_HeaderBackground;
                    xamlMember.Setter = set_73_ARFlyout_HeaderBackground;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.Title":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_ARFlyout_Title;
                    xamlMember.Setter = set_74_ARFlyout_Title;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.IsOpen":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_ARFlyout_IsOpen;
                    xamlMember.Setter = set_75_ARFlyout_IsOpen;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.FlyoutWidth":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "FlyoutWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_ARFlyout_FlyoutWidth;
                    xamlMember.Setter = set_76_ARFlyout_FlyoutWidth;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.FlyoutHeaderMargin":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "FlyoutHeaderMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_ARFlyout_FlyoutHeaderMargin;
                    xamlMember.Setter = set_77_ARFlyout_FlyoutHeaderMargin;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.BackCommand":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "BackCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_ARFlyout_BackCommand;
                    xamlMember.Setter = set_78_ARFlyout_BackCommand;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.FlyoutImageSource":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "FlyoutImageSource", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_ARFlyout_FlyoutImageSource;
                    xamlMember.Setter = set_79_ARFlyout_FlyoutImageSource;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.CanGoBack":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "CanGoBack", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_ARFlyout_CanGoBack;
                    xamlMember.Setter = set_80_ARFlyout_CanGoBack;
                }
                break;
            case "JalvoZa.Controls.ARFlyout.SmallLogoImageSource":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFlyout");
                    xamlMember = new XamlMember(this, "SmallLogoImageSource", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_81_ARFlyout_SmallLogoImageSource;
                    xamlMember.Setter = set_81_ARFlyout_SmallLogoImageSource;
                }
                break;
            case "JalvoZa.Controls.ARFrame.OverlayContent":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARFrame");
                    xamlMember = new XamlMember(this, "OverlayContent", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_82_ARFrame_OverlayContent;
                    xamlMember.Setter = set_82_ARFrame_OverlayContent;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintIconWidth":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintIconWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_ARHintPopup_HintIconWidth;
                    xamlMember.Setter = set_83_ARHintPopup_HintIconWidth;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintIconHeight":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintIconHeight", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_84_ARHintPopup_HintIconHeight;
                    xamlMember.Setter = set_84_ARHintPopup_HintIconHeight;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintBackgroundOpacity":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintBackgroundOpacity", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_ARHintPopup_HintBackgroundOpacity;
                    xamlMember.Setter = set_85_ARHintPopup_HintBackgroundOpacity;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintTextMargin":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintTextMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_86_ARHintPopup_HintTextMargin;
                    xamlMember.Setter = set_86_ARHintPopup_HintTextMargin;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.MinWidthInset":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "MinWidthInset", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_87_ARHintPopup_MinWidthInset;
                    xamlMember.Setter = set_87_ARHintPopup_MinWidthInset;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.IsOpen":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_88_ARHintPopup_IsOpen;
                    xamlMember.Setter = set_88_ARHintPopup_IsOpen;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintIcon":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintIcon", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_89_ARHintPopup_HintIcon;
                    xamlMember.Setter = set_89_ARHintPopup_HintIcon;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.ShowIcon":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "ShowIcon", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_ARHintPopup_ShowIcon;
                    xamlMember.Setter = set_90_ARHintPopup_ShowIcon;
                }
                break;
            case "JalvoZa.Controls.ARHintPopup.HintText":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("JalvoZa.Controls.ARHintPopup");
                    xamlMember = new XamlMember(this, "HintText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_ARHintPopup_HintText;
                    xamlMember.Setter = set_91_ARHintPopup_HintText;
                }
                break;
            case "ARComponentDll.Bookmark.Parent":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Bookmark");
                    xamlMember = new XamlMember(this, "Parent", "ARComponentDll.Bookmark");
                    xamlMember.Getter = get_92_Bookmark_Parent;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Bookmark.Children":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Bookmark");
                    xamlMember = new XamlMember(this, "Children", "ARComponentDll.BookmarkCollection");
                    xamlMember.Getter = get_93_Bookmark_Children;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Bookmark.HasChildren":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Bookmark");
                    xamlMember = new XamlMember(this, "HasChildren", "Boolean");
                    xamlMember.Getter = get_94_Bookmark_HasChildren;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Bookmark.Text":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Bookmark");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.Getter = get_95_Bookmark_Text;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.BindableList.NumItems":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.BindableList");
                    xamlMember = new XamlMember(this, "NumItems", "UInt32");
                    xamlMember.Getter = get_96_BindableList_NumItems;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.BindableBase.Type":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.BindableBase");
                    xamlMember = new XamlMember(this, "Type", "System.Type");
                    xamlMember.Getter = get_97_BindableBase_Type;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.PDFPanel.Page":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.PDFPanel");
                    xamlMember = new XamlMember(this, "Page", "ARComponentDll.Page");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_PDFPanel_Page;
                    xamlMember.Setter = set_98_PDFPanel_Page;
                }
                break;
            case "ARComponentDll.Page.Surface":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Page");
                    xamlMember = new XamlMember(this, "Surface", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.Getter = get_99_Page_Surface;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Page.Thumbnail":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Page");
                    xamlMember = new XamlMember(this, "Thumbnail", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.Getter = get_100_Page_Thumbnail;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Page.Size":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Page");
                    xamlMember = new XamlMember(this, "Size", "Windows.Foundation.Size");
                    xamlMember.Getter = get_101_Page_Size;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Page.PageNum":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Page");
                    xamlMember = new XamlMember(this, "PageNum", "Int32");
                    xamlMember.Getter = get_102_Page_PageNum;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "ARComponentDll.Page.Document":
                {
                    XamlUserType xamlUserType = (XamlUserType)GetXamlTypeByName("ARComponentDll.Page");
                    xamlMember = new XamlMember(this, "Document", "ARComponentDll.Document");
                    xamlMember.Getter = get_103_Page_Document;
                    xamlMember.SetIsReadOnly();
                }
                break;
            }

            return xamlMember;
        }
    }
}
