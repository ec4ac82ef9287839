/*
 * Shows a numbered series of 27 registry tips in an HTML viewer and, for some of them, writes the
 * values a tip describes when the user presses the button. The hidden, read-only text box txtCount
 * holds the current tip number as text and is the only state the handlers share. The constructor
 * sets it to "1", the Previous and Next handlers step it with wrap-around, and TxtboxSwitch and
 * btnImplement_Click both switch on its exact string. btnImplement_Click either shows a
 * do-it-by-hand message or calls WriteTweak, which resolves a backslash path through GetKeyToPath,
 * sets one value and closes the key. Registry failures surface as exceptions, and each tip's catch
 * block turns them into an error message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using OpenNETCF.Win32;

namespace CysaTia.NeoRegEdit
{
    /// <summary>
    /// Description résumée de Tweaks.
    /// </summary>
    public class Tweaks : System.Windows.Forms.Form
    {
        /// <summary>
        /// Steps the tip number down by one through btnPrevious_Click, wrapping from 1 to 27.
        /// </summary>
        private System.Windows.Forms.Button btnPrevious;
        /// <summary>
        /// Steps the tip number up by one through btnNext_Click, wrapping from 27 to 1.
        /// </summary>
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// Shows the current tip. TxtboxSwitch replaces its Source, and both navigation handlers
        /// clear it first.
        /// </summary>
        private OpenNETCF.Windows.Forms.HTMLViewer txtTweak;
        /// <summary>
        /// Runs btnImplement_Click for whichever tip number txtCount holds.
        /// </summary>
        private System.Windows.Forms.Button btnImplement;
        /// <summary>
        /// Holds the current tip number, "1" to "27", as text. It is hidden and read-only, so only
        /// this class's code changes it, and every switch in the class matches on this exact
        /// string.
        /// </summary>
        private System.Windows.Forms.TextBox txtCount;
        /// <summary>
        /// InitializeComponent must run first because it creates txtCount and txtTweak, which the
        /// following lines read and fill.
        /// </summary>
        public Tweaks()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            // The designer code leaves txtCount empty, so this test holds on every new form and
            // starts the series at tip 1. Without it, Convert.ToInt32 in the navigation handlers
            // would throw a FormatException on the empty text.
            if (txtCount.Text==""){
                txtCount.Text="1";
            }
            // Fills the viewer with the first tip before the form is first shown.
            TxtboxSwitch();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // No components container is kept here, so disposal is left entirely to the base form,
            // which also disposes the child controls added in InitializeComponent.
            base.Dispose( disposing );
        }
        #region Code généré par le Concepteur Windows Form
	/// <summary>
	/// Loads the HTML text of the tip whose number txtCount holds into the viewer. Matching is on
	/// the exact string, so "01" or any text outside "1" to "27" matches no case, and the viewer
	/// keeps what it already had, which is empty after a Clear call.
	/// </summary>
	public void TxtboxSwitch()
	{
        // The case labels here must stay in step with btnImplement_Click and with the wrap limits
        // 1 and 27 in the navigation handlers. Adding a tip means changing all four places.
        switch(txtCount.Text)
        {
            case "1":
            {
            // Each case builds its text in a fresh StringBuilder with a single Append, so the
            // result is exactly the literal. The variable name can repeat because every case has
            // its own braces.
            System.Text.StringBuilder sbTweak = new StringBuilder();
            // The text is HTML for the viewer, so "&gt;" and "&amp;" are entity escapes and "<BR>"
            // breaks lines. A C# "\\" shows the user a single backslash in a registry path.
            sbTweak.Append("<P>Pocket PC 2002 devices include a system policy system to prevent users from downloading and installing new programs via Pocket Internet Explorer, Inbox, File Explorer, ActiveSync or beaming between devices or renaming files.</P><P>Browse to HKEY_LOCAL_MACHINE\\ControlPanel\\AdminPassword\\<BR>Rename the \"Redirect\" value to \"xRedirect\"<BR>Soft reset and go to Start &gt; Settings &gt; System tab &gt; Policy applet to set the policy restriction on the device.</P><BR>");
            // Setting Source replaces the whole page shown in the viewer.
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, btnImplement_Click writes the String value the text asks for.
            case "2":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Pocket PC 2002 displays a low battery warning when the main battery reaches 40%, it is displayed as a bubble notification in the title bar along with a sound.<BR>This notification is not user configurable in the settings like other notifications, here is how to make it appear so in the settings, so you can customize it for exemple to only play the sound on not display the bubble notification.</P><P>Browse to HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{A877D663-239C-47a7-9304-0D347F580408}\\<BR>Create a String value named \"Default\" and set its value to \"Low battery warning\".<BR>Now go to Start &gt; Settings &gt; Personal tab &gt; Sounds &amp; Notifications applet &gt; Notifications tab, select \"Low battery warning\" in the \"Select an event\" drop-down list and you can customize it.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // Tips 3, 4 and 11 are plain text with BR breaks and no P paragraphs.
            case "3":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("Pocket PC 2002 now allows you to smooth the edges of screen fonts using ClearType.<BR>Here is how to enable or disable it :<BR>Browse to HKEY_CURRENT_USER\\Software\\Microsoft\\Shell\\<BR>If it doesn't exist already, create a DWORD value named \"ClearType\".<BR>Set the \"ClearType\" value data to 1 to enable ClearType, or 0 to disable it.<BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, btnImplement_Click writes 0, the value the text asks for.
            case "4":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("The Pocket PC 2002 feature a tansition effect for the Start menu, which looks good but slower than no effect.<BR>Here is how to disable it :<BR>Browse to HKEY_LOCAL_MACHINE\\SYSTEM\\GWE\\Menu\\<BR>Change the \"AniType\" value from 6 to 0.<BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, btnImplement_Click writes the four bytes the text lists, as a byte
            // array.
            case "5":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>The Pocket PC display the time in the title bar, the user can select Analog or Digital using tap&amp;hold on the time.<BR>But some people also want the date to be easily available, this was actually available on Palm-size PC devices.<BR>Fortunately there is a tweak to display both the date and time instead of time only in the Pocket PC title bar :</P><P>Browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Shell\\<BR>Create a binary value named \"TBOpt\" and set its value to \"13 00 00 00\".<BR>Save any unsaved document and reset your Pocket PC.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // Tips 6 to 13, 15, 17, 18, 22, 24 and 25 have no automatic action. For them the
            // button only tells the user to follow the text by hand.
            case "6":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>By default, the system assign a name for mounted volumes, \"Storage Card\" on an English system (this name change with localisation).<BR>You cannot rename this folder, as it is an IFS (Installable Filesystem) and not a simple folder.<BR>However, you can tell the system to use another name when mounting a volume.</P><P>Browse to HKEY_LOCAL_MACHINE\\Drivers\\PCMCIA\\ATADisk\\<BR>Create a string value named \"Folder\" and type the name you want for storage cards as the data.<BR>This name will now be used for the first ATA Card you you insert, and the same name followed by a number if you insert more than one.</P><P>You can also use this for other storage drivers, for exemple to use \"SCSI Disk\" for drives used with Adaptec APA-1460, include a string \"Folder\" = \"SCSI Disk\" in \\HKEY_LOCAL_MACHINE\\Drivers\\PCMCIA\\ADPDisk\\.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "7":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Windows CE does not include a Host file for static names to IP mapping, these are instead stored in the registry.</P><P>Browse to HKEY_LOCAL_MACHINE\\Comm\\Tcpip\\Hosts\\<BR>Each host is a subkey.</P><P><BR>The name of the key is the hostname <BR>The value named \"ipaddr\" contain the 4 bytes of the address as binary <BR>Aliases can be defined in a multi-string value named \"aliases\" <BR>For permanent hosts, there should be no \"ExpireTime\" value, this can be a binary value used to define the time to live in milliseconds </P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // This is the longest tip. Each C# "\\" pair in it shows one backslash, and %1 is
            // shown literally because Append does no formatting.
            case "8":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Like any Windows, files are associated with applications depending on their extensions.<BR>for exemple, a .txt file is associated with \\Windows\\pword.exe so that when you want to open it, the system know it can be open using Pocket Word.</P><P>Let's have a look at how it works...<BR>Open \\HKEY_CLASSES_ROOT\\.txt\\<BR>You'll see there are two values, \"Default\" which define the file type and \"Content Type\" which define its MIME type.</P><P>Now open \\HKEY_CLASSES_ROOT\\txtfile\\<BR>This is where the association information are really stored.<BR>Why using another key ? Well, it's simple, imagine you want to associate both .txt and .asc, it's different extentions but they are exactly the same kind of files, so the \"Default\" value can be \"txtfile\" for both and you have a single location for the association.</P><P>\\HKEY_CLASSES_ROOT\\txtfile\\ contain a default value with the text definition of the file \"Text only note\", this is used by some applications to display the file type.</P><P>DefaultIcon\\ is a key used to define the icon to use for these document files, the default value contain [filename],-[icon#], most applications contain icons for their documents, so here \"\\Windows\\pword.exe,-110\" tell the system to use the icon #110 of pword.exe.</P><P>The Shell\\ key contain subkeys, this could have been simpler, but Windows CE needed to use the same association style as Windows 9x/NT.<BR>So the Shell\\ key contain commands you can perform on files, the only supported command on the Pocket PC is \"Open\" so there is only an Open\\ key.<BR>That key could contain the command name, like default=\"Open in Pocket Word\", but again that's not used on Pocket PC.<BR>each command key contain a \"Command\\\" subkey with a default value that define the command to use to perform the command, \"\\Windows\\pword.exe %1\" for exemple, %1 is the first parameter, which will be the document filename.<BR>This means if you tap on \\mytext.txt, Windows will execute \"\\Windows\\pword.exe \\mytext.txt\".</P><P>Another sample :</P><P>[HKEY_CLASSES_ROOT\\.htm]<BR>default=\"htmlfile\"<BR>\"Content Type\"=\"text/html\"</P><P>[HKEY_CLASSES_ROOT\\.html]<BR>default=\"htmlfile\"<BR>\"Content Type\"=\"text/html\"</P><P>[HKEY_CLASSES_ROOT\\htmlfile]<BR>default=\"HTML Document\"<BR>[HKEY_CLASSES_ROOT\\htmlfile\\DefaultIcon]<BR>default=\"iexplore.exe,-1003\"<BR>[HKEY_CLASSES_ROOT\\htmlfile\\Shell\\Open\\Command]<BR>default=\"iexplore.exe file:%1\"</P><P>the two first link .htm and .html to the htmlfile type, which then declare the icon to use and the command to open.</P><P>If you want to define .htt as an HTML file, just add<BR>the key \"HKEY_CLASSES_ROOT\\.htt\" with default=\"htmlfile\" in the registry<BR>To add a new file type, just create the structure like the ones you've seen for text and HTML.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "9":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Many OEM replace the Backlight and/or Contrast settings applet by their own versions :</P><P>Compaq iPaq 3650 :<BR>OEM Backlight applet, same as original but with a Brightness tab for iPaq special purposes.<BR>Removed the Contrast applet because contrast settings are not supported on the iPaq.</P><P>Casio EM-500 :<BR>OEM Brightness applet that replace both the original Backlight and Contrast.<BR>Added the ability to set different brightness values for battery and external power operations.<BR>Removed \"Turn on backlight when a button is pressed or the screen is tapped\" settings because it is not supported, replaced by the Auto Dim settings.<BR>Included the contrast in the same applet, the system one does work, but their device act at the oposite of what it should (Dark is Light and Light is Dark).</P><P>HP Jornada 548 :<BR>OEM Backlight applet, removed the External Power tab the \"Turn on backlight when a button is pressed or the screen is tapped\" setting for Battery Power because these settings are not supported.</P><P><BR>Now, here is how to restore the Microsoft original applets on any Pocket PC, note that most settings OEM have been hiding with their own applet does not work anyway, the OEM applet(s) will still be available in the Settings.</P><P>For the Backlight applet, browse to HKEY_LOCAL_MACHINE\\ControlPanel\\Backlight\\<BR>Rename the \"Redirect\" value to \"Redirect disabled\", you could just delete it, but renaming it makes it easy to go back to the OEM setting.<BR>For the Contrast applet, do the same with HKEY_LOCAL_MACHINE\\ControlPanel\\Contrast\\</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "10":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>I haven't found a way to change the global system font (except replacing the tahoma.ttf and tahomabd.ttf files with a renamed version of the font you want).</P><P>But it is possible to change some UI font by changing the \"Nm\" value in the following keys :</P><P>HKEY_LOCAL_MACHINE\\SYSTEM\\GDI\\SYSFNT\\ - Treeview and Listview items<BR>HKEY_LOCAL_MACHINE\\SYSTEM\\GWE\\Menu\\BarFnt\\ - Menu text (on the bar itself)<BR>HKEY_LOCAL_MACHINE\\SYSTEM\\GWE\\Menu\\PopFnt\\ - Menu items text</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "11":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("Browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Internet Explorer\\International\\<BR>Set the \"Default_CodePage\" value to the codepage you want to use (1252 'Western Alphabet' is the default codepage).<BR>A complete list of codepages is available at HKEY_CLASSES_ROOT\\MIME\\Database\\Codepage\\, look at the \"Description\" value for each codepage subkey.<BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "12":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Shell\\Extensions\\NewMenu<BR>(Changes the New Menu on the today screen)</P><P>------<BR>HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Shell\\Start Items<BR>(Pick what starts on a soft reset)</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "13":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>This allow you to connect to a computer using a serial, USB or infrared dial-up connection.</P><P>Browse to HKEY_CURRENT_USER\\Comm\\RasBook\\<BR>Find the key for the USB, Serial or IrDA connection you want to use.<BR>Copy the \"Entry\" value.<BR>Go back to HKEY_CURRENT_USER\\Comm\\RasBook\\<BR>Create a new key with the name you want for your connection, don't use \"`\" at the beginning, for exemple : \"RAS USB Cable\".<BR>Paste the value you copied in that key.<BR>This connection will now be available in Start, Programs, Connections.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, the button writes Animate as the DWORD 1.
            case "14":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Windows can be animated when you open an application, close it, etc.</P><P>Browse to \\HKLM\\SYSTEM\\GWE\\<BR>Change the \"Animate\" value from 0 to 1.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "15":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Warning, this tweak can be dangerous as some input methods may render the device non functional, you should perform a backup before experiencing with this one !<BR>The Keyboard (Pocket PC default) and the Character Recognizer both seems to work correctly as the default input method, but Transcriber does not.</P><P>Look in HKEY_CLASSES_ROOT\\CLSID\\ for input panels ClassIDs (input panels have the IsSIPInputMethod\\ subkey).<BR>For exemple :Input Method ClassID <BR>Keyboard {42429667-ae04-11d0-a4f8-00aa00a749b9} <BR>Character Recognizer {42429690-ae04-11d0-a4f8-00aa00a749b9} <BR>Transcriber {F0034DD0-2AD4-11d1-9CB0-E84BE8000000} <BR>While you're there, you can change their name (\"Default\" value) and enable/disable them (\"IsSIPInputMethod\\Default\" value).</P><P>Browse to HKEY_CURRENT_USER\\ControlPanel\\Sip\\<BR>Change the \"DefaultIm\" value to the ClassID string of the input method you want to use as the default.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, the button writes 65535 as an int, so the stored DWORD matches the new
            // size the text gives.
            case "16":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>The TCP receive window size is the amount of receive data (in bytes) that can be buffered at one time on a connection. The sending host can send only that amount of data before waiting for an acknowledgment and window update from the receiving host.<BR>Using a larger TcpWindowSize will allow to receive more data without sending Ack, this will provide better network performances on reliable networks (if it must resend a lot, a smaller TcpWindowSize may be more appropriate).</P><P>Browse to HKEY_LOCAL_MACHINE\\Comm\\Tcpip\\Parms\\<BR>Change the \"TcpWindowSize\" value from 32768 to 65535.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "17":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>You can change the memory used to cache fonts glyphs, this allow you to use more memory to speed up the display.</P><P>Browse to HKEY_LOCAL_MACHINE\\SYSTEM\\GDI\\GLYPHCACHE\\<BR>You can change the \"limit\" value :</P><P><BR>4096 : this will slow down the display, but use less memory (default setting on Palm-size PC) <BR>8192 : this is the default value on Pocket PC, average memory/performances <BR>16384 : this will speed up the display, but use more memory, twice the default Pocket PC value <BR>I don't know about asian versions, maybe they already use 16384 as their default value, if you have an asian system, let me know.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "18":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>You can change the width and height of scroll bars, make them bigger if you have difficulties with the small buttons, or make them smaller if you want more space for other data.</P><P>Browse to \\HKLM\\SYSTEM\\GWE\\<BR>Change the following values as you want :</P><P>cyHScr : Horizontal Scrollbars Height in pixels (default is 13)<BR>cxHScr : Horizontal Scrollbars Width in pixels (default is 20)<BR>cyVScr : Vertical Scrollbars Height in pixels (default is 20)<BR>cxVScr : Vertical Scrollbars Width in pixels (default is 13)</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "19":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            // For this tip, the button writes the DWORD 1 that the text names.
            sbTweak.Append("<P>This will enable ClearType for the HTML viewer so any application displaying HTML will benefit from the ClearType technology.</P><P>Browse to HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\<BR>Create a new DWORD Value, named \"ClearTypeText\"<BR>Set its value to 1 to enable cleartype, changing it to 0 will disable it without the need to delete the value (so you can easily change it again).</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, the button writes 0, which by this text turns the warning on.
            case "20":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>You can enable a battery warning that will be displayed when you insert a card while on battery power.</P><P>Browse to HKEY_LOCAL_MACHINE\\Drivers\\PCMCIA\\<BR>You can change the \"NoBatteryCheck\" value :</P><P><BR>0 : enable the warning when inserting a card while on battery power <BR>1 : disable the warning (default value on Pocket PC)</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, the button carries out the registry steps but not the folder move the
            // text asks for first.
            case "21":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>This registry modification will move Pocket Internet Explorer Temporary Internet Files to the storage card.</P><P>First, close Pocket Internet Explorer and move your \"Temporary Internet Files\\\" folder and its subfolders from the \"\\Windows\\\" folder to the \"\\Storage Card\\\" folder.<BR>Browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Cache\\Content\\<BR>Change the \"CachePath\" value from \"\\Windows\\Temporary Internet Files\\\" to \"\\Storage Card\\Temporary Internet Files\\\".<BR>Then browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Cache\\Paths\\<BR>Change the \"Directory\" value from \"\\Windows\\Temporary Internet Files\\\" to \"\\Storage Card\\Temporary Internet Files\\\".<BR>Browse to the Path1\\, Path2\\, Path3\\ and Path4\\ subkeys.<BR>For each of them, replace \"\\Windows\\\" with \"\\Storage Card\\\" in the \"CachePath\" value, make sure you keep the ending of the string.</P><P>Remember this will make some problems if you remove the storage card to connect to the internet using a modem card !<BR>This will work for both Mobile Favorites and pages you see while online with the Pocket PC, the only problem is ActiveSync report that the Mobile Favorties are not syncronized while they are.<BR>I looked at the registry on both the Pocket PC and the desktop and sync dlls but couldn't find why ActiveSync doesn't see the content as syncronized.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "22":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>This registry modification will move AvantGo channels to the storage card.</P><P>First, close Pocket Internet Explorer and move your \"avantgo\\\" folder and its subfolders from the \"\\Windows\\\" folder to the \"\\Storage Card\\\" folder.<BR>Browse to HKEY_CURRENT_USER\\Software\\AvantGo\\<BR>Change the \"DatabaseLocation\" value from \"\\Windows\\avantgo\" to \"\\Storage Card\\avantgo\".<BR>Go to mobile link on your desktop and select settings, then properties for the server, and check refresh all content on next sync.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // The text gives two key paths, and the button writes only to the second one.
            case "23":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>This will add Windows Media Player Left and Right buttons mapping.</P><P>&nbsp;</P><P>For WMP 4 (the one in ROM), browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows Media Player\\Buttons\\ <BR>For WMP 7, browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows Media Player 2\\Buttons\\ <BR>Create a new DWORD value, named \"Right\" and with 39 as the data.<BR>Create another DWORD value, named \"Left\" and with 37 as the data.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "24":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            // The three numbered settings are only described; the button for this tip shows the
            // manual message.
            sbTweak.Append("<P>You can select the decompression quality used by Windows Media Player when it's running in the background.</P><P>Browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows Media Player\\Parameters\\<BR>You can change the \"Background\" value (if it does not exist yet, create it as a DWORD) :</P><P><BR>0 : stop the playback when in the background <BR>1 : play at low quality, this use less CPU so the foreground application can run faster (this is the default when the value does not exist in the registry) <BR>2 : play at full quality, this may slow down the foreground application, but allow you to really enjoy the music while working or reading an eBook </P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "25":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>You can delete Today items, This can be usefull to delete Today Image PowerToy items :<BR>The Today Image PowerToy allow you to display an image on the Today screen, it also have an option to create another today image, so you can display two, and more as it will create another today image item each time you tap that button !<BR>But there is no option to remove today images you've created, so this is how to remove them.</P><P>Browse to \\HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Today\\Items\\<BR>Each Today item is a subkey, find the one you want and delete it.</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            case "26":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>You can enable or disable script error warnings on Pocket Internet Explorer, this is usefull for web developers who want to test their web site correctly.</P><P>Browse to \\HKCU\\Software\\Microsoft\\Internet Explorer\\Main\\<BR>You can change the \"ShowScriptErrors\" value :</P><P><BR>0 : do not show script errors (default value) <BR>1 : show script error warnings</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
            // For this tip, the button makes the three value changes but not the optional deletion
            // that the last sentence describes.
            case "27":
            {
            System.Text.StringBuilder sbTweak = new StringBuilder();
            sbTweak.Append("<P>Pocket Internet Explorer pretend to be Internet Explorer 5.5 running on Windows 2000.<BR>Many web sites that require encryption do not verify if your browser support high encryption, they just check the browser version.<BR>This registry hack will make Pocket Internet Explorer identifies itself as Internet Explorer 5.5 running on Windows 2000, this may let you connect to web site that check the browser version, but it will also prevent web sites that provide Pocket PC specific content to be able to know you're actually using a Pocket PC.</P><P>Browse to HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\User Agent\\<BR>Change the default value from \"Mozilla/2.0\" to \"Mozilla/4.0\".<BR>Change the \"Version\" value from \"MSIE 3.02\" to \"MSIE 5.5\".<BR>Change the \"Platform\" value from \"Windows CE\" to \"Windows NT 5.0\".<BR>Some web sites may even just compare the user agent string, so if this is not enough, browse to the Post Platform\\ sub key and delete the \"240x320\" value (it have no data).</P><BR>");
            txtTweak.Source=sbTweak.ToString();
            break;
            }
        }//end of switch
	}
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.txtTweak = new OpenNETCF.Windows.Forms.HTMLViewer();
            this.btnImplement = new System.Windows.Forms.Button();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(16, 216);
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(152, 216);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(104, 216);
            this.txtCount.ReadOnly = true;
            this.txtCount.Size = new System.Drawing.Size(24, 22);
            this.txtCount.Text = "";
            this.txtCount.Visible = false;
            // 
            // txtTweak
            // 
            this.txtTweak.BorderStyle = BorderStyle.FixedSingle;
            this.txtTweak.Location = new System.Drawing.Point(16, 8);
            this.txtTweak.Size = new System.Drawing.Size(208, 200);
            this.txtTweak.Source = "";
            this.txtTweak.Url = "";
            // 
            // btnImplement
            // 
            this.btnImplement.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnImplement.Location = new System.Drawing.Point(84, 240);
            this.btnImplement.Text = "Tweak It";
            this.btnImplement.Click += new System.EventHandler(this.btnImplement_Click);
            // 
            // Tweaks
            // 
            this.Controls.Add(this.btnImplement);
            this.Controls.Add(this.txtTweak);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Text = "Tweaks";

        }
        #endregion

        /// <summary>
        /// Advances to the next tip, wrapping from 27 back to 1. The limit 27 must match the
        /// highest case in both switches.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e) {
			// Convert.ToInt32 throws on text that is not a number. Because only this class sets
			// txtCount, it always holds "1" to "27" once the constructor has run.
			int count=Convert.ToInt32(txtCount.Text);
			if (count!=27) {
				txtCount.Text=Convert.ToString(count + 1);
			}
			else {
				txtCount.Text="1";
			}
			// Clearing first means the viewer shows nothing, rather than the previous tip, if
			// TxtboxSwitch finds no matching case.
			txtTweak.Clear();
			TxtboxSwitch();
		}

		/// <summary>
		/// Mirror of btnNext_Click. For example, a press while on tip 1 shows tip 27, and a press
		/// on tip 5 shows tip 4.
		/// </summary>
		private void btnPrevious_Click(object sender, System.EventArgs e) {
			int count=Convert.ToInt32(txtCount.Text);
			if (count!=1) {
				txtCount.Text=Convert.ToString(count - 1);
			}
			else {
				txtCount.Text="27";
			}
			txtTweak.Clear();
			TxtboxSwitch();
		}

		/// <summary>
		/// Applies the registry change for the tip whose number txtCount holds. Automatic tips run
		/// inside a try block that shows a success box after all writes succeed and an error box on
		/// any exception. The other tips only show a message, and text outside "1" to "27" does
		/// nothing.
		/// </summary>
		private void btnImplement_Click(object sender, System.EventArgs e)
		{
            switch(txtCount.Text){
                // This tip reads, writes and deletes on one key, so it opens the key itself
                // instead of calling WriteTweak, which handles one value per call.
                case "1":
                {
						// The rename writes "xRedirect" with the data of "Redirect" (or the data
						// that an earlier rename kept) before it deletes "Redirect".
						try {
                            // The lower-case path is acceptable because GetKeyToPath upper-cases
                            // the root part before matching it. Only the part after the root keeps
                            // its case. A missing key gives null, and the catch below reports it.
                            OpenNETCF.Win32.RegistryKey adminKey = GetKeyToPath("\\hkey_local_machine\\controlpanel\\adminpassword", true);
                            // If neither Redirect nor xRedirect exists, the innermost default
                            // writes an empty string, so pressing the button again still reports
                            // success.
                            adminKey.SetValue("xRedirect", adminKey.GetValue("Redirect", adminKey.GetValue("xRedirect", "")));
                            adminKey.DeleteValue("Redirect", false); //Ignore exception when not found
                            // Closes the key through the same helper that WriteTweak uses. This
                            // runs only when the three calls above did not throw.
                            Global.CloseParentKey(adminKey);
								MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							// Any exception from the open, read, write or delete lands here, and
							// the user sees only this generic message, not its cause.
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
						break;
                }//end of case 1
                case "2":
                {
                        try {
							// WriteTweak opens, sets and closes the key in one call. The string
							// argument is stored as a String value.
							WriteTweak(@"\HKEY_CURRENT_USER\ControlPanel\Notifications\{A877D663-239C-47a7-9304-0D347F580408}", "Default", "Low Battery Warning");
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 2
                case "3":
                {
                        try {
							// The boxed int 1 is stored as a DWORD, which turns on the setting the
							// tip describes.
							WriteTweak(@"\HKEY_CURRENT_USER\Software\Microsoft\Shell", "ClearType", 1);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 3
                case "4":
                {
                        try {
							// The previous value is not kept anywhere, so going back means writing
							// the tip's old value, 6, by hand.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SYSTEM\GWE\Menu", "AniType", 0);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 4
                case "5":
                {
					try {
						// A binary value, as the tip says: the bytes 13 00 00 00.
						WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shell", "TBOpt", new byte[] { 0x13, 0, 0, 0 });
						MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					}
					catch {
						MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
					}
					break;
                }//end of case 5
                case "6":
                {
						// This tip has no registry access; the message box is the whole action.
						MessageBox.Show("Tweak must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 6
                case "7":
                {
						// Tips 7 to 13 share this message-only branch. Any of them could be given
						// an action with WriteTweak calls in the same try and catch pattern as tip
						// 2.
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 7
                case "8":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
				}//end of case 8
				case "9":
				{
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 9
                case "10":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 10
                case "11":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 11
                case "12":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 12
                case "13":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 13
                case "14":
                {
						try {
							// Sets the window animation flag to the DWORD 1.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SYSTEM\GWE", "Animate", 1);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 14
                case "15":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 15
                case "16":
                {
						try {
							// 65535 fits in an int, so the value is stored as a DWORD, not as
							// binary data.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\Comm\Tcpip\Parms", "TcpWindowSize", 65535);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 16
                case "17":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 17
                case "18":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 18
                case "19":
                {
						try {
							// Writes the DWORD 1. The tip notes that 0 turns it off again without
							// deleting the value.
							WriteTweak(@"\HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings", "ClearTypeText", 1);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 19
                case "20":
                {
						try {
							// Writes 0, which by the tip text enables the warning when a card is
							// inserted on battery power.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\Drivers\PCMCIA", "NoBatteryCheck", 0);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 20
                case "21":
                {
						try {
							// Both fixed paths are written whole rather than by replacement. A
							// failure on the second write leaves the first one already changed.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Cache\Content", "CachePath", @"\Storage Card\Temporary Internet Files");
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Cache\Paths", "Directory", @"\Storage Card\Temporary Internet Files");
							// Each of Path1 to Path4 keeps the ending of its own CachePath.
							for (int i = 1; i <= 4; i++) {
								// The key name comes from the loop counter, giving Path1 to Path4.
								// A missing key yields null, so the next line throws and the
								// remaining keys are skipped.
								OpenNETCF.Win32.RegistryKey pathKey = GetKeyToPath(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Cache\Paths\Path" + i, true);
								// The cast expects CachePath to hold a string; a missing value
								// gives null, and Replace then throws. Replace changes every
								// occurrence, so "\Windows\Abc\" becomes "\Storage Card\Abc\".
								pathKey.SetValue("CachePath", ((string)pathKey.GetValue("CachePath")).Replace(@"\Windows\", @"\Storage Card\"));
								// Each key is closed before the next one opens, but only when its
								// SetValue succeeded.
								Global.CloseParentKey(pathKey);
							}
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 21
                case "22":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 22
                case "23":
                {
						try {
							// Right is written first. If the Buttons key cannot be opened, this
							// first call throws and neither value is set.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows Media Player 2\Buttons", "Right", 39);
							// Left gets 37 and Right gets 39, the values the tip lists.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows Media Player 2\Buttons", "Left", 37);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							// This branch's message names a likely cause, unlike the generic text
							// the other tips show.
							MessageBox.Show("Error Adding Tweak.  Media player probably isn't installed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 23
                case "24":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 24
                case "25":
                {
						MessageBox.Show("Must be done Manually", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
					break;
                }//end of case 25
                case "26":
                {
						try {
							// Writes the DWORD 1 so that script errors are shown.
							WriteTweak(@"\HKEY_CURRENT_USER\Software\Microsoft\Internet Explorer\Main", "ShowScriptErrors", 1);
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 26
                case "27":
                {
						try {
							// Three writes to the User Agent key (the first to its default value), each
							// opening and closing it again. A failure part way leaves the earlier
							// values in place.
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\User Agent", "", "Mozilla/4.0");
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\User Agent", "Version", "MSIE 5.5");
							WriteTweak(@"\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\User Agent", "Platform", "Windows NT 5.0");
							MessageBox.Show("Registry Tweak Added", "Tweak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
						}
						catch {
							MessageBox.Show("Error Adding Tweak", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
						}
					break;
                }//end of case 27
            }//End of Switch
		}

		/// <summary>
		/// Opens the key at parentFolder for writing, sets one named value, and closes the key. The
		/// value keeps its type: a string, an int for a DWORD or a byte array for binary data.
		/// parentFolder must start with a backslash followed by a root name, for example
		/// "\HKEY_LOCAL_MACHINE\SYSTEM\GWE". If the key cannot be resolved, MyKey is null and
		/// SetValue throws.
		/// </summary>
		private void WriteTweak(string parentFolder, string valueName, object valueToSet){
			// Always asks for a writable key. A path whose root name is not recognised throws
			// inside GetKeyToPath, before the try block below is entered.
			OpenNETCF.Win32.RegistryKey MyKey = GetKeyToPath(parentFolder, true);
			
			// Any exception here travels to the caller's catch block, after the close below.
			try {
				MyKey.SetValue(valueName, valueToSet);
			}
			finally {
				// The finally block makes the close run whether or not SetValue threw, so a failed
				// write does not skip it.
				Global.CloseParentKey(MyKey);
			}
		}

		/// <summary>
		/// Splits a path such as "\HKEY_LOCAL_MACHINE\SYSTEM\GWE" into its root name and the rest.
		/// It matches the root against the four root keys of OpenNETCF.Win32.Registry, then opens
		/// the rest beneath it with the requested access.
		/// </summary>
		private OpenNETCF.Win32.RegistryKey GetKeyToPath(string keyPath, bool bWriteable){
			
            int iPos = 0;
			string strSubKey = null;
			OpenNETCF.Win32.RegistryKey objRootKey = null;
			
			//determine if the supplied path is 
			//a root path or 1st child path
			iPos = keyPath.IndexOf('\\', 1);

            // The search starts at index 1 to skip the leading backslash, so iPos marks the end of
            // the root name. A value of -1 means the path names only a root, for example
            // "\HKEY_CURRENT_USER", and the root key itself is returned.
            if (iPos != -1)
            {
                // For "\HKEY_CURRENT_USER\Software\Microsoft\Shell", iPos is 18 and this gives
                // "Software\Microsoft\Shell". The subkey part keeps its original case.
                strSubKey = keyPath.Substring(iPos + 1);
                // The root part keeps its leading backslash, and this whole string is what is
                // compared with each root key's Name below.
                keyPath = keyPath.Substring(0, iPos);
            }

			// Only the root part is upper-cased. The root name may be given in any case, but the
			// names below it are passed to OpenSubKey exactly as written.
			keyPath = keyPath.ToUpper();

			//find the right root key
			if(keyPath.CompareTo(OpenNETCF.Win32.Registry.ClassesRoot.Name) == 0)
				objRootKey = OpenNETCF.Win32.Registry.ClassesRoot;
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.CurrentUser.Name) == 0)
				objRootKey = OpenNETCF.Win32.Registry.CurrentUser;
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.LocalMachine.Name) == 0)
				objRootKey = OpenNETCF.Win32.Registry.LocalMachine;
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.Users.Name) == 0)
				objRootKey = OpenNETCF.Win32.Registry.Users;
            // If no root name matched, objRootKey is still null. With a subkey, this call then
            // throws NullReferenceException; without one, null is returned. bWriteable decides
            // whether the opened key allows writes.
            if (strSubKey != null) objRootKey = objRootKey.OpenSubKey(strSubKey, bWriteable);
            // Returns the opened subkey or, for a root-only path, the root key object itself.
            return objRootKey;
        }
    }
}
