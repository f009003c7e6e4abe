/*
 * Builds a three-category launcher window (network, display, system) for helper tools, and shows
 * live status for the feature under the mouse. On first render it reads feature flags from the
 * registry and checks whether a service is running. From these it fills static [category, slot]
 * tables with localized button text, executable paths and descriptions. It then writes those
 * tables to an XML file under common application data and points the window's XmlDataProvider at
 * that file, so the XAML can bind to it. Hovering a feature link binds the right pane to that
 * slot, queries a native support library for status, and highlights the link; clicking launches
 * the tool in the matching slot of the selected category. Closing releases the native library,
 * deletes the XML file and exits the process.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Threading;
using System.ServiceProcess;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Media.Effects;
using System.IO.Compression;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using Microsoft.Win32;

namespace QSUIV
{
	/// <summary>
	/// Code-behind for window1.xaml; IComponentConnector.Connect hands each named XAML element to
	/// the fields below and hooks up the mouse handlers while LoadComponent builds the tree.
	/// </summary>
	public class Window1 : Window, System.Windows.Markup.IComponentConnector
	{
		// Constants
		const int MaxLeftSideButtons = 3;
		const int MaxRightSideButtons = 4;

		/// <summary>
		/// Category indexes into the tables, ParmList and ImageList; MasterList.SelectedIndex is
		/// used directly as this index, so the list items are expected in this same order.
		/// </summary>
		const int NetSection = 0;
		const int DisplaySection = 1;
		const int SystemSection = 2;
		// Variables
		// Redirect Pointer
		IntPtr RedirectPointer = IntPtr.Zero;

		// Is the window never rendered
		bool neverRendered = true;

		// Localize
		public System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("QSUIV.Resource1", System.Reflection.Assembly.GetExecutingAssembly());

		// Commandline paramaters
		public String s_gParms = "";

		// Enviornment variables
		public static String s_gProgramFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		public static String s_gSystem32Path = Environment.GetFolderPath(Environment.SpecialFolder.System);
		public static String s_gCommonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
		/// <summary>
		/// xmlwritefile writes this data file, the QuickSetDS provider reads it, and OnClosed
		/// deletes it.
		/// </summary>
		public static String QSPath = s_gCommonAppDataPath + "\\QuickSet.xml";

		// App Arrays
		static ArrayList g_RegListFound = new ArrayList();

		// Category arrays
		static String[] CatList = new String[MaxLeftSideButtons];
		/// <summary>
		/// Command-line values that preselect a category, compared exactly and case-sensitively;
		/// "all" is checked separately and without regard to case.
		/// </summary>
		static String[] ParmList = { "Network", "Display", "System" };
		static readonly String[] MainDesc = new String[MaxLeftSideButtons];
		/// <summary>
		/// Embedded image resource names, one per category, loaded through MyGetResource.
		/// </summary>
		static readonly String[] ImageList = { "network_sq2_256.png", "Display256.png", "system_info_blue_256.png" };
		/// <summary>
		/// Indexed [category, slot]. readonly only fixes the array references; SetButtons writes
		/// the entries, and slots it skips stay null.
		/// </summary>
		static readonly String[,] ButtonList = new String[MaxLeftSideButtons, MaxRightSideButtons];
		static readonly String[,] AppList = new String[MaxLeftSideButtons, MaxRightSideButtons];
		static readonly String[,] DescList = new String[MaxLeftSideButtons, MaxRightSideButtons];

		//namespace
		static String ns = "QSUIV";

		// Q4 28565:Program does not close when status message is up
		public Boolean StatusOkToCall = true;

		// For right side decor
		System.Windows.Media.Effects.OuterGlowBitmapEffect GoldGlow = new System.Windows.Media.Effects.OuterGlowBitmapEffect();     //External glow effect.+
		/// <summary>
		/// Starts as the default all-zero color; MakeColors must run before the first glow, or the
		/// glow is fully transparent.
		/// </summary>
		Color GoldColor = new System.Windows.Media.Color();

		//mutex should not be garbage collected, we want to hold on to it
		//until the application closes
		private static System.Threading.Mutex mutex = new System.Threading.Mutex(false, "Local\\MyAppName", out FirstInstance);
		private static bool FirstInstance;

		// ShowAllOptions
		Boolean ShowAllOptions = false;

		#region Imports
		// Imports
		//// DLL from InstDevOtherPkgs
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool InitGlobals();
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void ReleaseGlobals();
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetALSStatus(ref bool bStatus);
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetDPSTStatus(ref bool l_bStatus);
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetLPStatus([MarshalAs(UnmanagedType.LPWStr)] StringBuilder szProfileName, ref bool bStatus);
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetLomStatus(ref bool bStatus);
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetWiFiCatcherStatus(ref bool bStatus);
		[DllImport("LaunchPnlSupport.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool GetSwitchStatus(ref Byte bStatus);
		// Need for 64 bit os
		[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern Boolean Wow64DisableWow64FsRedirection(out IntPtr RedirectPointer);
		#endregion

		#region Localizer
		/// <summary>
		/// Must run before xmlwritefile, because CatList and MainDesc feed the Name and Description
		/// elements of the XML.
		/// </summary>
		public void Localizer()
		{
			//Localize strings
			CatList[NetSection] = LocRM.GetString("IDS_QSUI_Catagory_NETWORK");
			CatList[DisplaySection] = LocRM.GetString("IDS_QSUI_Catagory_DISPLAY");
			CatList[SystemSection] = LocRM.GetString("IDS_QSUI_Catagory_SYSTEM");

			MainDesc[NetSection] = LocRM.GetString("IDS_QSUI_Network_Description");
			MainDesc[DisplaySection] = LocRM.GetString("IDS_QSUI_Display_Description");
			MainDesc[SystemSection] = LocRM.GetString("IDS_QSUI_System_Description");

			ReturnToMClink.Text = LocRM.GetString("IDS_MOB_CENTER");
		}
		#endregion

		#region Constructor
		public Window1()
		{
			// A second instance exits at once without building the window, because FirstInstance
			// is false when the mutex already existed.
			if (FirstInstance)
			{
				InitializeComponent();
			}
			else
			{
				System.Environment.Exit(0);
			}

		}

		#region near windows variables
		/// <summary>
		/// Assigned by IComponentConnector.Connect during InitializeComponent; they are null before
		/// that.
		/// </summary>
		System.Windows.Media.Animation.BeginStoryboard _OnLoaded;
		Window1 RootWindow;
		StackPanel DocumentRoot;
		Grid KC_MainGrid;
		ContentControl DetailsPane;
		Grid DetailsGrid;
		TextBlock Desc;
		Image Watermark;
		Image UpperRightImage;
		TextBlock Description;
		Rectangle StatusRectangle;
		TextBlock Status;
		Path Path;
		ContentControl Feature3_CC;
		TextBlock Link3;
		ContentControl Feature2_CC;
		TextBlock Link2;
		ContentControl Feature1_CC;
		TextBlock Link1;
		System.Windows.Shapes.Ellipse KCdot;
		ContentControl MasterPane;
		ListBox MasterList;
		GridSplitter GridSplitter1;
		System.Windows.Shapes.Rectangle ReturnToMCrect;
		TextBlock ReturnToMClink;
		#endregion


		/// <summary>
		/// Manifest resource names carry the assembly name as a prefix, so with the assembly QSUIV,
		/// "Display256.png" is found as "QSUIV.Display256.png". The match is exact and
		/// case-sensitive, and null is returned when no name matches.
		/// </summary>
		public System.IO.Stream MyGetResource(String filename)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			string FN = myAssembly.GetName().Name + "." + filename;
			string[] resources = myAssembly.GetManifestResourceNames();
			 
			foreach (string name in resources)
				if (name == FN) return myAssembly.GetManifestResourceStream(name);

			return null;
		}

		/// <summary>
		/// F1 builds the help page path from the LangDir value; for LangDir "en" it opens index.htm
		/// in the "en" folder under the product's help folder in Program Files. All other keys go
		/// only to the base handler.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.Key == Key.F1)
			{
				RegistryKey LM;
				RegistryKey QuickSetRegKey;
				String subkey;
				String LangDir;
				String HelpFile;

				subkey = "SOFTWARE\\Torritix Computer Corporation\\QuickSet\\";
				LM = Microsoft.Win32.Registry.LocalMachine;
				QuickSetRegKey = LM.OpenSubKey(subkey);
				// A missing QuickSet key or LangDir value makes the read throw inside the try, so
				// the help path stays empty and nothing opens.
				HelpFile = "";
				try
				{
					LangDir = QuickSetRegKey.GetValue("LangDir").ToString();
					HelpFile = s_gProgramFilesPath + "\\Torritix\\QuickSet\\help\\" + LangDir + "\\index.htm";
				}
				catch { }
				// Starting a .htm path opens it with the shell's associated program; an empty path
				// throws, and the catch swallows the error.
				try
				{
					Process.Start(HelpFile);
				}
				catch { }

				try
				{
					QuickSetRegKey.Close();
					LM.Close();
				}
				catch
				{
				}
			}
			base.OnKeyUp(e);
		}
		#endregion
		#region OnInitialized
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
		}
		#endregion

		#region OnContentRendered
		/// <summary>
		/// The order of the steps matters. The command line sets ShowAllOptions before SetButtons
		/// reads it, Localizer and SetButtons fill the tables before xmlwritefile writes them, and
		/// the file exists before the provider's Source points at it.
		/// </summary>
		protected override void OnContentRendered(EventArgs e)
		{
			try
			{
				// Prepares the native library before SetStatus can query it; if the library fails
				// to load, the later status calls fail as well and show failure states.
				InitGlobals();
			}
			catch
			{
			}

			CheckCommandLineParamaters();
			Localizer();
		
			BuildRegArray();
			SetButtons();
			xmlwritefile(); //http://msdn.microsoft.com/en-us/library/system.windows.data.xmldataprovider(VS.95).aspx
			// Setting Source makes the provider load the file just written, so everything bound to
			// QuickSetDS now reflects this run's tables.
			XmlDataProvider xdp = (XmlDataProvider)this.Resources["QuickSetDS"];
			try
			{
				xdp.Source = new Uri(QSPath);
			}
			catch (Exception)
			{
			}
			MakeColors();
			InitRightside();

			// After the first layout, manual sizing plus NaN (auto) width and height on the
			// content let the content follow the window when it is resized, instead of keeping the
			// size measured at startup.
			if (neverRendered)
			{
				this.SizeToContent = SizeToContent.Manual;
				FrameworkElement content = this.Content as FrameworkElement;
				if (content != null)
				{
					content.Width = double.NaN;
					content.Height = double.NaN;
				}
				neverRendered = false;
			}
			base.OnContentRendered(e);
		}
		#endregion

		#region SetImages
		/// <summary>
		/// Decodes the PNG at 256 pixels wide; only the width is set, so the height scales to keep
		/// the aspect ratio. One bitmap feeds both images. When the resource is not found, both
		/// images keep what they showed before.
		/// </summary>
		public void SetImages(String ImageName)
		{
			BitmapImage img = new BitmapImage();
			System.IO.Stream myImage_Stream = MyGetResource(ImageName);
			if (myImage_Stream != null)
			{
				img.BeginInit();
				img.StreamSource = myImage_Stream;
				img.DecodePixelWidth = 256;
				img.EndInit();

				UpperRightImage.Source = img;
				Watermark.Source = img;
			}
			else
			{
			}
		}
		#endregion

		#region OnLeftMenuClick
		// Called when the left panel item is picked.
		public void OnLeftMenuClick(object sender, RoutedEventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected; the range check skips that case and
			// any index past the last category.
			int sel = MasterList.SelectedIndex;
			// Figure out which section to be showing on the right panel.
			if (sel >= NetSection && sel <= SystemSection)
				SetImages(ImageList[sel]);
		}
		#endregion
		#region MakeColors
		/// <summary>
		/// Values in scRGB, 0 to 1 per channel: full red, 0.8 green and 0.2 blue give a gold, and
		/// alpha 0.5 makes it half transparent.
		/// </summary>
		public void MakeColors()
		{
			GoldColor.ScA = 0.5F;
			GoldColor.ScB = 0.2F;
			GoldColor.ScG = 0.8F;
			GoldColor.ScR = 1.0F;
		}
		#endregion
		#region OnClosed
		/// <summary>
		/// Cleanup happens before Environment.Exit, because Exit ends the whole process, along with
		/// any other threads and windows.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			RedirectPointer = IntPtr.Zero;
			//release control library resources.
			try
			{
				QSUIV.Window1.ReleaseGlobals();
			}
			catch
			{
			}

			//delete quickset.xml file - always on exit
			try
			{
				System.IO.File.Delete(QSPath);
			}
			catch
			{
			}
			
			Environment.Exit(0);
			base.OnClosed(e);
		}
		#endregion

		#region InitRightside
		// Initial opacity condition for the right window
		private void InitRightside()
		{
			// Applies the resting colors to the right pane; the status rectangle is only
			// brightened if Status already has text.
			RightSideFadeIn();
		}
		#endregion



		#region CheckCommandLineParamaters
		/// <summary>
		/// Index 0 of the arguments is the program path, so Argc &gt; 1 means at least one user
		/// argument. For "Display", MasterList selects 1 and Display256.png is shown. For
		/// "display", nothing matches, so no image is set at all. For "ALL", ShowAllOptions is
		/// turned on without setting an image.
		/// </summary>
		private void CheckCommandLineParamaters()
		{
			//If more than one parameter, pass it to s_gParms
			int Argc = Environment.GetCommandLineArgs().Length; // Argc, aka number of commandline arguments
			if (Argc > 1)
			{
				s_gParms = Environment.GetCommandLineArgs()[1];
				for (int i = 0; i < ParmList.Length; i++)
				{
					if (s_gParms == ParmList[i])
					{
						MasterList.SelectedIndex = i;
						SetImages(ImageList[i]);
					}
				}
				if (s_gParms.ToLower() == "all") // ouput nearly everything to GUI
					ShowAllOptions = true;
			}
			else
				SetImages(ImageList[NetSection]);
		}
		#endregion

		#region SetGlow
		// Sets the gold glow on the given link.
		private void SetGlowGold(int LinkNumber)
		{
			GoldGlow.GlowColor = GoldColor;
			GoldGlow.GlowSize = 24.0;
			GoldGlow.Opacity = .6;
			if (LinkNumber == 1)
			{
				Link1.BitmapEffect = GoldGlow;
			}
			if (LinkNumber == 2)
			{
				Link2.BitmapEffect = GoldGlow;
			}
			if (LinkNumber == 3)
			{
				Link3.BitmapEffect = GoldGlow;
			}
		}
		// Sets the glow to off 
		private void SetGlowOff()
		{
			Link1.BitmapEffect = null;
			Link2.BitmapEffect = null;
			Link3.BitmapEffect = null;
		}
		#endregion

		#region MoveDot
		// Moves the KC dot to the member of the appropriate 'feature' to launch.
		private void MoveDot(ContentControl Feature)
		{
			if (Link1.Text.Length > 0)
			{
				int xpos_ofdot = 15;
				int dotOffset = 0;
				KCdot.Visibility = System.Windows.Visibility.Visible;
				KCdot.Margin = new Thickness(xpos_ofdot, Feature.Margin.Top + dotOffset, 0, 0);
			}
		}
		#endregion

        /// <summary>
        /// Writes the file in UTF-16: a QuickSet root, a comment with the local date and time, then
        /// one Category element per CatList entry. If the writer can't be created (for example, no
        /// write access), the method returns and leaves no new file, and the provider later points
        /// at whatever is already at QSPath.
        /// </summary>
        public static void xmlwritefile()
        {
            XmlTextWriter myXmlTextWriter;

            try
            {
                myXmlTextWriter = new XmlTextWriter(QSPath, System.Text.Encoding.Unicode);
            }
            catch
            {
                return;
            }
            // 'Opens the document.
            // 'XmlWriter will use the encoding specified in the XML declaration for all characters. 
            // 'The default is UTF-8.
            // 'If a Stream or TextWriter object is passed to the constructor, 
            // 'but it is not set to a specified encoding, then it follows the behavior of the object passed. 
            // 'If no encoding is specified, Stream object assumes UTF-8 while a TextWriter object assumes Encoding.Default.
            // Writes the XML declaration with the version "1.0".
            myXmlTextWriter.WriteStartDocument();
            myXmlTextWriter.WriteStartElement("QuickSet");
            //===========================================================
            String now_date_time = DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();
            myXmlTextWriter.WriteComment(now_date_time);
            for (int index = 0; index < CatList.Length; index++)
            {
                myXmlTextWriter.WriteStartElement("Category");
                myXmlTextWriter.WriteStartElement("Name");
                myXmlTextWriter.WriteString(CatList[index]);
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteStartElement("Description");
                myXmlTextWriter.WriteString(MainDesc[index]);
                myXmlTextWriter.WriteEndElement();
                // A FeatureN element is written only for a filled slot, so a category with one
                // entry has only Feature1. Desc1 to Desc3 below are written every time, even when
                // the slot is empty.
                if (ButtonList[index, 0] != null)
                {
                    myXmlTextWriter.WriteStartElement("Feature1");
                    myXmlTextWriter.WriteString(ButtonList[index, 0]);
                    myXmlTextWriter.WriteEndElement();
                }
                if (ButtonList[index, 1] != null)
                {
                    myXmlTextWriter.WriteStartElement("Feature2");
                    myXmlTextWriter.WriteString(ButtonList[index, 1]);
                    myXmlTextWriter.WriteEndElement();
                }
                if (ButtonList[index, 2] != null)
                {
                    myXmlTextWriter.WriteStartElement("Feature3");
                    myXmlTextWriter.WriteString(ButtonList[index, 2]);
                    myXmlTextWriter.WriteEndElement();
                }
                myXmlTextWriter.WriteStartElement("Desc1");
                myXmlTextWriter.WriteString(DescList[index, 0]);
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteStartElement("Desc2");
                myXmlTextWriter.WriteString(DescList[index, 1]);
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteStartElement("Desc3");
                myXmlTextWriter.WriteString(DescList[index, 2]);
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteEndElement();
            }
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.Flush();
            myXmlTextWriter.Close();
        }
		#region Key Removal Mechanism
		// This Read array is used to manage which keys we found that we are looking for and the remaining key items
		private static void BuildRegArray()
		{
			String[] FeatureNames = { "DispConfig", "LocationProfiler", "LocationProfiler_Support", "LomLowPower",
				"PanelBrightness", "WiFiLocRadioCtrl", "WifiCatcher_Support",
				"gaming", "PanelBrightness_Support", "LLPSVC_Support", "Bali LEDs", "button"};
			for (int i = 0; i < FeatureNames.Length; i++)
			{
				if (ReadRegistry(FeatureNames[i]) > 0)
				{
					g_RegListFound.Add(FeatureNames[i]);
				}
			}
		}
		#endregion

		#region SetStatus
		/// <summary>
		/// Picks the native query by comparing the hovered link text against the same localized
		/// strings SetButtons put on the links. Text that matches no branch leaves Status as it
		/// was. For a failed query, BadStatus either clears the text or keeps it, as its flag says.
		/// </summary>
		private void SetStatus(String LinkText)
		{
			StatusOkToCall = false;

			// Stays true if a native call throws; in that case status stays false, so the failure
			// branch runs and bStatus is never read.
			Boolean bStatus = true;
			System.Threading.Thread.BeginCriticalRegion();
			bool status = false;
			if (LinkText == LocRM.GetString("IDS_QSUI_LLP"))
			{
				try
				{
					status = GetLomStatus(ref bStatus);
				}
				catch
				{
				}
				if (status)
				{
					if (bStatus)
					{
						Status.Text = LocRM.GetString("IDS_QSUI_LLP_ON") + "\n";
					}
					else
					{
						Status.Text = LocRM.GetString("IDS_QSUI_LLP_OFF") + "\n";
					}
				}
				else
				{
					BadStatus("GetLomStatus ", true);
				}
			}
			if (LinkText == LocRM.GetString("IDS_QSUI_LP"))
			{
				String profileName;
				// The buffer holds 260 characters. An empty result after a successful call shows
				// the "none" profile text in place of a name.
				StringBuilder szProfileName = new StringBuilder(260);
				try
				{
					status = GetLPStatus(szProfileName, ref bStatus);
				}
				catch
				{
				}
				profileName = szProfileName.ToString();
				if (status)
				{
					if (profileName != "")
					{
						Status.Text = LocRM.GetString("IDS_QSUI_LocationProfiler_Status") + " " + profileName + "\n";
					}
					else
					{
						Status.Text = LocRM.GetString("IDS_QSUI_LP_Status_NONE") + "\n";
					}
					if (bStatus)
					{
						Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_Adaptor_Switching_ON");
					}
					else
					{
						Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_Adaptor_Switching_OFF");
					}
				}
				else
				{
					BadStatus("GetLPStatus ", true);
				}
			}
			if (LinkText == LocRM.GetString("IDS_QSUI_WifiRadioControl"))
			{
				try
				{
					status = GetWiFiCatcherStatus(ref bStatus);
				}
				catch
				{
				}
				if (status)
				{
					if (bStatus)
					{
						Status.Text = LocRM.GetString("IDS_QSUI_WifiCatcher_ON") + "\n";
					}
					else
					{
						Status.Text = LocRM.GetString("IDS_QSUI_WifiCatcher_OFF") + "\n";
					}
				}
				else
				{
					BadStatus("GetWiFiCatcherStatus", false);
				}
				// The Wi-Fi branch always appends the switch label and the switch bits, even after
				// a failed Wi-Fi query, because that failure keeps the existing text.
				Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_Switch") + " ";
				MyGetSwitchStatus();
			}
			// This appends to whatever Status already holds, without clearing it first.
			if (LinkText == LocRM.GetString("IDS_QSUI_RadioControl"))
			{
				Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_FNF2") + " ";
				MyGetSwitchStatus();
			}
			// Brightness
			if (LinkText == LocRM.GetString("IDS_QSUI_Brightness"))
			{
				try
				{
					status = GetALSStatus(ref bStatus);
				}
				catch
				{
				}
				if (status)
				{
						if (bStatus)
						{
							Status.Text = LocRM.GetString("IDS_Brightness_ON") + "\n";
						}
						else
						{
							Status.Text = LocRM.GetString("IDS_Brightness_OFF") + "\n";
						}
				}
				else
				{
					BadStatus("GetALSStatus ", true);
				}

				try
				{
					// bStatus still holds the ALS result here; it is read again only after
					// GetDPSTStatus returns true and has overwritten it.
					status = GetDPSTStatus(ref bStatus);
				}
				catch
				{
					// This reset is needed because status still holds the ALS result; without it,
					// a throwing DPST call after a successful ALS query would report DPST from the
					// ALS value.
					status = false;
				}
				if (status)
				{
					if (bStatus)
					{
						Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_DPST_ON") + "\n";
					}
					else
					{
						Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_DPST_OFF") + "\n";
					}
				}
				else
				{
					BadStatus("GetDPSTStatus ", false);
				}
			}
			// These features have no live status, so their text is cleared.
			if (LinkText == LocRM.GetString("IDS_QSUI_Hotkeys"))
			{
				Status.Text = "";
			}

			if (LinkText == LocRM.GetString("IDS_QSUI_System_Information"))
			{
				Status.Text = "";
			}
			if (LinkText == LocRM.GetString("IDS_QSUI_Gaming"))
			{
				Status.Text = "";
			}
			System.Threading.Thread.EndCriticalRegion();
			// Refreshes the colors now that Status may hold new text; StatusOkToCall is reopened
			// only after that.
			RightSideFadeIn();
			// OK to call statements again.
			StatusOkToCall = true;
		}
		#endregion
			
		#region MyGetSwitchStatus

		/// <summary>
		/// Bit 0 means Wi-Fi, bit 1 BlueTooth and bit 2 mobile broadband; CreateMask(0), (1) and
		/// (2) give 1, 2 and 4. The font is set to 14 here, drops to 12 when the longer mobile
		/// broadband text is added, and RightSideFadeOut puts it back to 16.
		/// </summary>
		public void MyGetSwitchStatus()
		{
			Status.FontSize = 14f;
			Byte bMulti_info = 0;
			bool status = false;
			try
			{
				status = GetSwitchStatus(ref bMulti_info);
			}
			catch
			{
			}
			BitVector32 bits1 = new BitVector32(bMulti_info);

			int wifi_bit_mask = BitVector32.CreateMask(0);
			int bt_bit_mask = BitVector32.CreateMask(1);
			int mm_bit_mask = BitVector32.CreateMask(2);

			if (status)
			{
				// For byte 5 (bits 0 and 2), this gives "Wi-Fi, " followed by the mobile broadband
				// text. A byte with none of the three bits set gives the "none" text.
				if ((bits1[wifi_bit_mask] == true) || (bits1[bt_bit_mask] == true) || (bits1[mm_bit_mask] == true))
				{
					if (bits1[wifi_bit_mask] == true)
						Status.Text = Status.Text + "Wi-Fi";
					if ((bits1[wifi_bit_mask] == true) && (bits1[bt_bit_mask] == true))
						Status.Text = Status.Text + ", ";
					if (bits1[bt_bit_mask] == true)
						Status.Text = Status.Text + "BlueTooth";
					// A comma goes before the mobile broadband text only if Wi-Fi or BlueTooth was
					// written before it, so the list never starts with a comma.
					if ((bits1[mm_bit_mask] == true) && ((bits1[bt_bit_mask] == true) || (bits1[wifi_bit_mask] == true)))
						Status.Text = Status.Text + ", ";

					if (bits1[mm_bit_mask] == true)
					{
						Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_MobileBB");
						Status.FontSize = 12f;

					}
				}
				else
				{
					Status.Text = Status.Text + LocRM.GetString("IDS_QSUI_None");
				}
			}
			else
			{
				BadStatus("GetSwitchStatus ", false);
			}

		}

		#endregion


		#region BadStatus
		/// <summary>
		/// Only ClearStatus changes the output: true blanks Status, and false keeps earlier text so
		/// that later parts appended to it still show.
		/// </summary>
		public void BadStatus(String MyText, Boolean ClearStatus)
		{
			if (ClearStatus)
			{
				Status.Text = "";
			}
		}
		#endregion



		#region SetButtons
		// Configures the Arrays depending on the applications installed on the system.
		// REG keys on the Vista test system include:
		// DispConfig
		//-Display

		// KnotchChecks
		//~Network
		//-Location Profiler
		//-LOCATION PROFILER_Support (This may be L2P_Support)
		//LomLowPower
		//PanelBrightness
		//WiFiLocRadioCtrl
		//-WifiLocator (This may be WifiCatcher_Support)
		// Hotkeys
		//gaming
		// PanelBrightness_Support
		//LLPSVC_Support
		// Bali LEDs

		//L2P (Location profiler), LLP(Low Lan Power)

		// KnotchChecks This will load all the apps into the array that are installed.
		public void SetButtons()
		{
			// Network gets the location profiler only if both of its names were found, the LLP
			// tool only if the service is running, and one wireless entry. For the wireless entry,
			// the catcher variant wins when WifiCatcher_Support was found; with ShowAllOptions on
			// and no registry names, the plain radio control is chosen. Display always gets
			// Hotkeys. System always ends with System Information; if only gaming is registered,
			// it fills slot 0 and System Information takes slot 1.
			int slot = 0;
			int category = 0;
			// Slots are filled in order and only advance when an entry is added, so the slots in
			// each category stay packed from 0 with no gaps; the click handlers rely on slot 0, 1
			// and 2 matching Link1, Link2 and Link3.
			if ((g_RegListFound.Contains("LocationProfiler") && g_RegListFound.Contains("LocationProfiler_Support")) || ShowAllOptions)
			{
				// ButtonList, AppList and DescList are indexed [category, slot]; category is 0 Network,
				// 1 Display or 2 System.
				ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_LP");
				AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\LocProfiler.exe";
				DescList[category, slot] = LocRM.GetString("IDS_QSUI_LP_Description");
				g_RegListFound.Remove("LocationProfiler");
				g_RegListFound.Remove("LocationProfiler_Support");
				slot = slot + 1;
			}
			if (GetLLPInstalled() || ShowAllOptions)
			{
				ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_LLP");
				AppList[category, slot] =  s_gProgramFilesPath + "\\Torritix\\QuickSet\\NicConfigSvcDlg.exe";
				DescList[category, slot] = LocRM.GetString("IDS_QSUI_LLP_Description");
				slot = slot + 1;
			}
			if ((g_RegListFound.Contains("WiFiLocRadioCtrl")) || ShowAllOptions)
			{
				if ((g_RegListFound.Contains("WifiCatcher_Support")))
				{
					ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_WifiRadioControl");
					AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\wifilocator.exe";
					DescList[category, slot] = LocRM.GetString("IDS_QSUI_WifiCatcher_Description");
					g_RegListFound.Remove("WifiCatcher_Support");
					slot = slot + 1;
				}
				else
				{
					ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_RadioControl");
					AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\wifilocator.exe";
					DescList[category, slot] = LocRM.GetString("IDS_QSUI_RadioControl_Description");
					g_RegListFound.Remove("WiFiLocRadioCtrl");
					slot = slot + 1;
				}
			}
			// The slot counter restarts for each category, because slots are packed from 0 within
			// each row of the tables.
			slot = 0;
			category = category + 1;
			if ((g_RegListFound.Contains("PanelBrightness_Support") && g_RegListFound.Contains("PanelBrightness")) || ShowAllOptions)
			{
				ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_Brightness");
				AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\Brightness.exe";
				DescList[category, slot] = LocRM.GetString("IDS_QSUI_Brightness_Description");
				slot = slot + 1;
			}

			// Added without a condition, so the Display category is never empty.
			ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_Hotkeys");
			AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\Hotkeys.exe";
			DescList[category, slot] = LocRM.GetString("IDS_QSUI_Hotkeys_Description");
			slot = slot + 1;

			slot = 0;
			category = category + 1;
			if (g_RegListFound.Contains("gaming") || ShowAllOptions)
			{
				ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_Gaming");
				AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\Gaming.exe";
				DescList[category, slot] = LocRM.GetString("IDS_QSUI_Gaming_Description");
				slot = slot + 1;
			}
			if (g_RegListFound.Contains("button") || ShowAllOptions)
			{
				ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_Button");
				AppList[category, slot] = s_gProgramFilesPath + "\\Torritix\\QuickSet\\Button.exe";
				DescList[category, slot] = LocRM.GetString("IDS_QSUI_Button_Description");
				slot = slot + 1;
			}
			ButtonList[category, slot] = LocRM.GetString("IDS_QSUI_System_Information");
			// A bare file name with no folder; Process.Start is left to find it on the system
			// path.
			AppList[category, slot] = "MSInfo32.exe";
			DescList[category, slot] = LocRM.GetString("IDS_QSUI_System_Information_Description");
			slot = slot + 1;
		}
		#endregion

		#region OnMouseEnter
		// This means the mouse either a)  is over a left side control or not
		private void OnMouseEnter(Object sender, RoutedEventArgs e)
		{
			// These are for the binding the right window to the XML document
			Binding binDesc = new Binding();
			Binding binStatus = new Binding();
			// First make sure there is actually something to see in the left selection control
			if (sender.Equals(Feature1_CC) && (Link1.Text.Length > 1))
			{
				binDesc.XPath = "Desc1";
				Description.SetBinding(TextBlock.TextProperty, binDesc);

				binStatus.XPath = "Status1";
				Status.SetBinding(TextBlock.TextProperty, binStatus);

				// ok to call statements
				if (StatusOkToCall)
				{
					SetStatus(Link1.Text);
				}

				MoveDot(Feature1_CC);
				SetGlowGold(1);
			}
			else if (sender.Equals(Feature2_CC) && (Link2.Text.Length > 1))
			{
				binDesc.XPath = "Desc2";
				Description.SetBinding(TextBlock.TextProperty, binDesc);

				binStatus.XPath = "Status2";
				Status.SetBinding(TextBlock.TextProperty, binStatus);

				// ok to call statements
				if (StatusOkToCall)
				{
					SetStatus(Link2.Text);
				}
				MoveDot(Feature2_CC);
				SetGlowGold(2);
			}
			else if (sender.Equals(Feature3_CC) && (Link3.Text.Length > 1))
			{
				binDesc.XPath = "Desc3";
				Description.SetBinding(TextBlock.TextProperty, binDesc);

				binStatus.XPath = "Status3";
				Status.SetBinding(TextBlock.TextProperty, binStatus);

				// ok to call statements
				if (StatusOkToCall)
				{
					SetStatus(Link3.Text);
				}

				MoveDot(Feature3_CC);
				SetGlowGold(3);
			}
		}

		// This means the mouse is no longer over a left side control

		private void OnMouseLeave(Object sender, RoutedEventArgs e)
		{
			RightSideFadeOut();
			KCdot.Visibility = System.Windows.Visibility.Hidden;
			SetGlowOff();
		}
		#endregion OnMouseEnter

		#region Mystart
		/// <summary>
		/// The LLP tool starts with "-CONFIG". For a 32-bit process on 64-bit Windows, ProgramFiles
		/// is the x86 folder, so when the tool isn't found there, the PROGRAMW6432 folder (the
		/// 64-bit Program Files) is tried. The match depends on theapp being exactly the path that
		/// SetButtons stored. Start failures are swallowed.
		/// </summary>
		private void Mystart(String theapp)
		{
			if (theapp == (s_gProgramFilesPath + "\\Torritix\\QuickSet\\NicConfigSvcDlg.exe"))
			{
				if( !System.IO.File.Exists(theapp) )
				{
					theapp = System.Environment.GetEnvironmentVariable("PROGRAMW6432") + "\\Torritix\\QuickSet\\NicConfigSvcDlg.exe";
				}
				try
				{
					System.Diagnostics.Process.Start(theapp, "-CONFIG");
				} catch{ }
			}
			else
			{
				try
				{
					System.Diagnostics.Process.Start(theapp);
				} catch{ }
			}
		}
		#endregion
		#region BUTTON CLICKS
		/// <summary>
		/// The selected list index gives the category and the handler's fixed slot gives the
		/// column; this works only because SetButtons packs each category's slots from 0 in link
		/// order.
		/// </summary>
		private void OnClickLink1(Object sender, RoutedEventArgs e)
		{
			if (Link1.Text.Length > 1)
			{
				Mystart(AppList[MasterList.SelectedIndex, 0]);
			}
		}
		private void OnClickLink2(Object sender, RoutedEventArgs e)
		{
			if (Link2.Text.Length > 1)
			{
				Mystart(AppList[MasterList.SelectedIndex, 1]);
			}
		}
		private void OnClickLink3(Object sender, RoutedEventArgs e)
		{
			if (Link3.Text.Length > 1)
			{
				Mystart(AppList[MasterList.SelectedIndex, 2]);
			}
		}
		/// <summary>
		/// The file check already sees redirection: for a 32-bit process on 64-bit Windows,
		/// System32 maps to SysWOW64. So when the file isn't there, redirection is turned off and
		/// the same path is tried again. Close then runs OnClosed, which deletes the data file and
		/// exits.
		/// </summary>
		private void LaunchMC(Object sender, RoutedEventArgs e)
		{
			String mc = s_gSystem32Path + "\\mblctr.exe";
			if (System.IO.File.Exists(mc))
			{
				try
				{
					Process.Start(mc, "/open");
				}
				catch (Exception)
				{
				}
			}
			else
			{
				Wow64DisableWow64FsRedirection(out RedirectPointer);
				try
				{
					Process.Start(mc, "/open");
				}
				catch (Exception)
				{
				}

			}
			Close();
		}

		// To make the REturn to MC text fade in and out
		private void Fadeout(Object sender, RoutedEventArgs e)
		{
			ReturnToMCrect.Opacity = .5; ReturnToMClink.FontWeight = FontWeights.ExtraLight; ReturnToMClink.Foreground = System.Windows.Media.Brushes.Khaki;
		}

		// To make the REturn to MC text fade in and out
		private void Fadein(Object sender, RoutedEventArgs e)
		{
			ReturnToMCrect.Opacity = 1.0; ReturnToMClink.FontWeight = FontWeights.Medium; ReturnToMClink.Foreground = System.Windows.Media.Brushes.White;
		}

		/// <summary>
		/// The status colors change only when Status has text, so an empty status keeps its current
		/// rectangle opacity; the description always changes color.
		/// </summary>
		private void RightSideFadeIn()
		{
			if (Status.Text.Length > 0)
			{
				Status.Foreground = Brushes.DarkBlue;
				StatusRectangle.Opacity = 1.0;
			}
			Description.Foreground = System.Windows.Media.Brushes.White;
		}

		private void RightSideFadeOut()
		{
			if (Status.Text.Length > 0)
			{
				Status.Foreground = Brushes.Gray;
				StatusRectangle.Opacity = 0.5;
			}
			Description.Foreground = System.Windows.Media.Brushes.Gray;
			// Reset Status
			Status.FontSize = 16.0;
		}
		#endregion

			#region RegCount
			/// <summary>
			/// Counts the values under the SelectedFeatures key, giving 0 when the key doesn't
			/// exist.
			/// </summary>
			public int RegCount()
			{
				RegistryKey LM;
				RegistryKey FeaturesKey;
				String subkey;
				subkey = "SOFTWARE\\Torritix Computer Corporation\\QuickSet\\SelectedFeatures\\";
				LM = Microsoft.Win32.Registry.LocalMachine;

				FeaturesKey = Registry.LocalMachine.OpenSubKey(subkey);
				int cnt = 0;
				if (FeaturesKey != null)
				{
					cnt = FeaturesKey.ValueCount;
				}
				try
				{
					FeaturesKey.Close();
					LM.Close();
				}
				catch
				{
				}
				return (cnt);
			}

			#endregion 
			#region ReadRegistry
			// ReadRegistry - reads a selected feature value from the registry
			private static int ReadRegistry(String ValueName)
			{
				if (ValueName == null)
					return 0;
				String subkey;
				RegistryKey LM;
				RegistryKey FeaturesKey;

				subkey = "SOFTWARE\\Torritix Computer Corporation\\QuickSet\\SelectedFeatures\\";
				LM = Microsoft.Win32.Registry.LocalMachine;
				FeaturesKey = LM.OpenSubKey(subkey);
				int actualvalue = 0;

				try
				{
					// The value name is upper-cased before the lookup, so the mixed-case names in
					// FeatureNames map to upper-case value names. A missing key makes FeaturesKey null
					// and a missing value makes the cast throw; both end in the catch and give 0.
					actualvalue = (int)FeaturesKey.GetValue(ValueName.ToUpper());
					FeaturesKey.Close();
				}
				catch
				{
					try
					{
						LM.Close();
						FeaturesKey.Close();
					}
					catch
					{
					}
					return 0;
				}
				return actualvalue;
			}
			#endregion



		#region GetLLPInstalled
		/// <summary>
		/// Compares the service name without regard to case, and returns true only when that
		/// service is running; a service that is installed but stopped gives false.
		/// </summary>
		public Boolean GetLLPInstalled()
		{
			ServiceController[] services = ServiceController.GetServices();
			for (int i = 0; i < services.Length; i++)
			{
				// Add validation for servicename
				String targetServiceName = services[i].ServiceName.Trim().ToUpper();
				if (targetServiceName == "NICCONFIGSVC")
				{
					// Add validation for service
					String serviceStatus = services[i].Status.ToString().Trim().ToUpper();
					if (serviceStatus == "RUNNING")
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion




		#region InitializeComponent

		/// <summary>
		/// _contentLoaded makes repeated calls do nothing. LoadComponent builds the tree from the
		/// compiled XAML and calls Connect once for each named element.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		public void InitializeComponent()
		{
			if (_contentLoaded)
			{
				return;
			}

			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/QSUIV;component/window1.xaml", System.UriKind.Relative);
			System.Windows.Application.LoadComponent(this, resourceLocater);
		}

		[System.Diagnostics.DebuggerNonUserCode(), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
		{
			// The IDs follow the element order in the compiled XAML, so renaming or reordering
			// named elements in window1.xaml must keep this switch in step. Cases 14, 16 and 18
			// also hook the click and hover handlers, 22 hooks the category list, and 24 hooks the
			// return link.
			switch (connectionId)
			{
				case 1:
					this.RootWindow = ((Window1)(target));
					return;
				case 2:
					this._OnLoaded = ((System.Windows.Media.Animation.BeginStoryboard)(target));
					return;
				case 3:
					this.DocumentRoot = ((StackPanel)(target));
					return;
				case 4:
					this.KC_MainGrid = ((Grid)(target));
					return;
				case 5:
					this.DetailsPane = ((ContentControl)(target));
					return;
				case 6:
					this.DetailsGrid = ((Grid)(target));
					return;
				case 7:
					this.Desc = ((TextBlock)(target));
					return;
				case 8:
					this.Watermark = ((Image)(target));
					return;
				case 9:
					this.UpperRightImage = ((Image)(target));
					return;
				case 10:
					this.Description = ((TextBlock)(target));
					return;
				case 11:
					this.StatusRectangle = ((Rectangle)(target));
					return;
				case 12:
					this.Status = ((TextBlock)(target));
					return;
				case 13:
					this.Path = ((Path)(target));
					return;
				case 14:
					this.Feature3_CC = ((ContentControl)(target));
					this.Feature3_CC.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.OnClickLink3);
					this.Feature3_CC.MouseEnter += new System.Windows.Input.MouseEventHandler(this.OnMouseEnter);
					this.Feature3_CC.MouseLeave += new System.Windows.Input.MouseEventHandler(this.OnMouseLeave);
					return;
				case 15:
					this.Link3 = ((TextBlock)(target));
					return;
				case 16:
					this.Feature2_CC = ((ContentControl)(target));
					this.Feature2_CC.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.OnClickLink2);
					this.Feature2_CC.MouseEnter += new System.Windows.Input.MouseEventHandler(this.OnMouseEnter);
					this.Feature2_CC.MouseLeave += new System.Windows.Input.MouseEventHandler(this.OnMouseLeave);
					return;
				case 17:
					this.Link2 = ((TextBlock)(target));
					return;
				case 18:
					this.Feature1_CC = ((ContentControl)(target));
					this.Feature1_CC.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.OnClickLink1);
					this.Feature1_CC.MouseEnter += new System.Windows.Input.MouseEventHandler(this.OnMouseEnter);
					this.Feature1_CC.MouseLeave += new System.Windows.Input.MouseEventHandler(this.OnMouseLeave);
					return;
				case 19:
					this.Link1 = ((TextBlock)(target));
					return;
				case 20:
					this.KCdot = ((System.Windows.Shapes.Ellipse)(target));
					return;
				case 21:
					this.MasterPane = ((ContentControl)(target));
					return;
				case 22:
					this.MasterList = ((ListBox)(target));
					this.MasterList.MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.OnLeftMenuClick);
					return;
				case 23:
					this.GridSplitter1 = ((GridSplitter)(target));
					return;
				case 24:
					this.ReturnToMCrect = ((System.Windows.Shapes.Rectangle)(target));
					this.ReturnToMCrect.MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.LaunchMC);
					this.ReturnToMCrect.MouseEnter += new System.Windows.Input.MouseEventHandler(this.Fadein);
					this.ReturnToMCrect.MouseLeave += new System.Windows.Input.MouseEventHandler(this.Fadeout);
					return;
				case 25:
					this.ReturnToMClink = ((TextBlock)(target));
					return;
			}
			this._contentLoaded = true;
		}

		#endregion
		/// <summary>
		/// Set by InitializeComponent so the XAML is loaded only once per window.
		/// </summary>
		private bool _contentLoaded;
	}
}
