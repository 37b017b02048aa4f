/*
 * Handles the main form's geometry grid and drawing panel, the registration steps that unlock
 * exporting, and the DXF and spreadsheet/CSV export buttons. Sorting, deleting or scrolling the
 * geometry grid ends by recomputing currentScrollChainage from the first visible row and
 * invalidating drawPanel. The panel's Paint handler then draws the tunnel for that chainage
 * window. The registration methods build query strings from volume info, license number and a day
 * stamp, and send them through RingHjem.ConnectAndSend to addr. Replies are checked by StatusCheck
 * and parsed by tag, and the outcome is stored in tunndoc.dat by TunnDocdat and read back by
 * ReadTunnDocdat. EnableExport, driven by regOK and currentTunnel, switches the export buttons on
 * or off, and both export handlers check fromChainage and toChainage against the tunnel's start
 * and end chainages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TunnDoc;
using TunnDocExport;

namespace TunnDoc_Manager
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sorts the grid by column 0, the chainage column. The first displayed row changes with
        /// the sort, so the scroll window is recomputed before the repaint; otherwise the panel
        /// would keep drawing the old range.
        /// </summary>
        private void contextmenuTunnelGeometrySortAscending_Click(object sender, EventArgs e)
        {
            DataGridViewColumn column = dgwGeometry.Columns[0];
            dgwGeometry.Sort(column, System.ComponentModel.ListSortDirection.Ascending);
            FindCurrentScrollChainage();
            drawPanel.Invalidate();
        }

        /// <summary>
        /// Same as the ascending handler but descending. Afterwards FindCurrentScrollChainage takes
        /// its descending branch, so the window ends at the chainage in the top row and reaches
        /// back four entries.
        /// </summary>
        private void contextmenuTunnelGeometrySortDescending_Click(object sender, EventArgs e)
        {
            DataGridViewColumn column = dgwGeometry.Columns[0];
            dgwGeometry.Sort(column, System.ComponentModel.ListSortDirection.Descending);
            FindCurrentScrollChainage();
            drawPanel.Invalidate();
        }

        /// <summary>
        /// Deletes the list geometry whose chainage matches the selected row, then refreshes the
        /// grid, the scroll window and the drawing, in that order.
        /// </summary>
        private void contextmenuTunnelGeometryDeleteRow_Click(object sender, EventArgs e)
        {
            // Nothing to delete when no row is selected, or when the selected row is the empty
            // new-row placeholder with no chainage value.
            if (dgwGeometry.CurrentRow == null)
                return;

            if (dgwGeometry.CurrentRow.Cells[0].Value == null)
                return;

            // Only ChainageNo is filled in, because DeleteGeometry is given this probe object to
            // find the entry by its chainage.
            TunnelGeometry tunnelGeometry = new TunnelGeometry();
            tunnelGeometry.ChainageNo = Convert.ToDouble(dgwGeometry.CurrentRow.Cells[0].Value);
            currentTunnel.tunnelGeometryList.DeleteGeometry(tunnelGeometry);

            // Creating a tunnel needs at least two geometry entries, so with one or none left the
            // button is disabled.
            if (currentTunnel.tunnelGeometryList.Amount > 1)
                cmdCreateTunnel.Enabled = true;
            else
                cmdCreateTunnel.Enabled = false;

            // The grid is repopulated first so that FindCurrentScrollChainage reads the new first
            // visible row and not a deleted one.
            ShowTunnelGeometry();
            FindCurrentScrollChainage();
            drawPanel.Invalidate();
        }

        private void dgwGeometry_Scroll(object sender, ScrollEventArgs e)
        {
            // When the tabel is populated the names starting with capital letters are sorted first and 
            // then case insensitive. This is not the way we want it
            // but we have to sort when the user scrolls
            if (!geometrySorted)                                        // used for ordering - only do when table have been populated
            {
                // Resorts once by column 0 in whichever direction the grid already shows.
                // geometrySorted then stops this from repeating on later scroll events.
                DataGridViewColumn column = dgwGeometry.Columns[0];
                if (dgwGeometry.SortOrder == SortOrder.Descending)
                    dgwGeometry.Sort(column, System.ComponentModel.ListSortDirection.Descending);
                else
                    dgwGeometry.Sort(column, System.ComponentModel.ListSortDirection.Ascending);

                geometrySorted = true;
            }

            // Every scroll can move the first visible row, so the chainage window and the drawing
            // are updated on each event.
            FindCurrentScrollChainage();

            drawPanel.Invalidate();
        }

        /// <summary>
        /// Draws the tunnel between currentScrollChainage.FromChainage and ToChainage, then copies
        /// that range into the two range text boxes.
        /// </summary>
        void drawPanel_Paint(object sender, PaintEventArgs e)
        {
            if (currentTunnel == null) return;          // data are loaded
            if (currentTunnel.Drawing == null) return;  // data are loaded
            if (currentTunnel.tunnelGeometryList.Amount == 0) return; // geometry are loaded

            // Width - 1 and Height - 1 are the largest pixel coordinates inside the panel.
            currentTunnel.Drawing.DrawingPanelWidth = drawPanel.Width - 1;
            currentTunnel.Drawing.DrawingPanelLength = drawPanel.Height - 1;

            // Selects the geometry for the current window. A null result means there is nothing to
            // draw, and the range text boxes then keep their previous values.
            TunnelGeometryPart tunnelGeometryPart = currentTunnel.FindTunnelGeometryToDraw(currentScrollChainage.FromChainage, currentScrollChainage.ToChainage, drawPanel.Height, drawPanel.Width);
            if (tunnelGeometryPart == null) return;

            drawTunnel.drawLines(sender, e, currentTunnel, tunnelGeometryPart, currentScrollChainage, false, drawPanel.Height, drawPanel.Width, drawPanel.Left);
            txtscrollChainageFrom.Text = currentScrollChainage.FromChainage.ToString();
            txtscrollChainageTo.Text = currentScrollChainage.ToChainage.ToString();
        }

        private void TabProjectManagementEnabled(bool mode)
        {
            tabProjectManagement.Enabled = mode;
        }

        /// <summary>
        /// Fills the tunnel-usage combo box with eight classes, A to G, where B appears twice for
        /// circular and rectangular shafts. The list is in Norwegian when norsk is set and in
        /// English otherwise. It is cleared first so that repeated calls add no duplicates, and
        /// both lists keep the same order so an index means the same class in either language.
        /// </summary>
        private void PrepareDropDownMenues()
        {
            if (norsk)
            {
                cmbTunnelUsage.Items.Clear();
                cmbTunnelUsage.Items.Add("A Midlertidig gruveåpning");
                cmbTunnelUsage.Items.Add("B Vertikal sjakt, sirkulært tverrsnitt");
                cmbTunnelUsage.Items.Add("B Vertikal sjakt, rektangulært tverrsnitt");
                cmbTunnelUsage.Items.Add("C Pilottunnel, lavtrykks vanntunnel");
                cmbTunnelUsage.Items.Add("D Lagerrom, mindre vei/jernbanetunnel");
                cmbTunnelUsage.Items.Add("E Kraftstasjon, større vei/jernbanetunnel");
                cmbTunnelUsage.Items.Add("F Jernbanestasjon, offentlig anlegg");
                cmbTunnelUsage.Items.Add("G Viktig tunnel med lang levetid");
            }
            else
            {
                cmbTunnelUsage.Items.Clear();
                cmbTunnelUsage.Items.Add("A Temporary mine openings");
                cmbTunnelUsage.Items.Add("B Vertical shafts, circular sections");
                cmbTunnelUsage.Items.Add("B Vertical shafts, rectangular sections");
                cmbTunnelUsage.Items.Add("C Pilot tunnels, low pressure water tunnels");
                cmbTunnelUsage.Items.Add("D Storage rooms, minor road/railway tunnels");
                cmbTunnelUsage.Items.Add("E Power stations, major road/railway tunnels");
                cmbTunnelUsage.Items.Add("F Railway stations, public facilities");
                cmbTunnelUsage.Items.Add("G Long lifetime, important tunnels");
            }

            // Paper sizes are regenerated together with the language-dependent menu entries.
            GeneratePaperSizes();
        }

        /// <summary>
        /// Sets the two radio buttons to opposite states, so exactly one of rbtnChematicTunnel and
        /// rbtnTunnelGeometry ends up checked.
        /// </summary>
        private void ChematicTunnel(bool mode)
        {
            rbtnChematicTunnel.Checked = mode;
            rbtnTunnelGeometry.Checked = !mode;
        }

        private string FilePath2DirectoryPath(string path)
        {
            // With "td.td" present, the path is cut at its last backslash, or at its last slash if
            // it has none, giving the folder; e.g. "D:\x\Atd.td" gives "D:\x". Otherwise it is cut
            // just before the last ".td"; e.g. "D:\x\abc.td" gives "D:\x\abc". A path matching
            // neither leaves seperator at -1, and Substring then throws.
            int seperator = path.LastIndexOf("td.td");

            if (seperator < 0)
                seperator = path.LastIndexOf(".td");
            else
            {
                // Check that we have multi.td
                seperator = path.LastIndexOf("\\");
                if (seperator < 0)
                    seperator = path.LastIndexOf("/");
            }

            return path.Substring(0, seperator);
        }

        /// <summary>
        /// Returns the text after the last backslash, or after the last slash when there is no
        /// backslash; e.g. "C:\proj\P17" gives "P17". With neither separator, -1 + 1 = 0 and the
        /// whole string is returned.
        /// </summary>
        private string ProjectDirectoryPath2ProjectID(string path)
        {
            int seperator = 0;
            seperator = path.LastIndexOf("\\");
            if (seperator < 0)
                seperator = path.LastIndexOf("/");


            return path.Substring(seperator + 1);
        }

        /// <summary>
        /// The chainage cell of the first row shown in the geometry grid. Mono's DataGridView
        /// leaves FirstDisplayedCell unset; the first displayed row index it keeps.
        /// </summary>
        private DataGridViewCell FirstDisplayedChainageCell
        {
            get
            {
                // A negative index means no rows are displayed, so null is returned and callers
                // skip their work.
                int row = dgwGeometry.FirstDisplayedScrollingRowIndex;
                return row < 0 ? null : dgwGeometry[0, row];
            }
        }

        /// <summary>
        /// Sets currentScrollChainage from the top visible row. Ascending: with list chainages
        /// 0,10,20,30,40,50 and 10 on top, the loop visits 10,20,30,40 and the leftover entry 50
        /// becomes ToChainage, giving the window 10 to 50. Descending with 50 on top: five entries
        /// lie below 50, so 5 - 4 = 1 step from First gives FromChainage 10, again 10 to 50.
        /// </summary>
        private void FindCurrentScrollChainage()
        {
            TunnelGeometry tunnelGeometry;

            if (FirstDisplayedChainageCell == null)
                return;

            if (currentTunnel == null)
                return;

            currentScrollChainage.FromChainage = Convert.ToDouble(FirstDisplayedChainageCell.Value);  // may not be the correct since table order may not be the same as inthe list
            tunnelGeometry = currentTunnel.tunnelGeometryList.FindGeometry(currentScrollChainage.FromChainage);
            // NoShow is the number of entries the ascending walk steps past when it looks for
            // ToChainage. The descending branch reuses it as a counter.
            int NoShow = 4;

            if (dgwGeometry.SortOrder == SortOrder.Descending)                  // the tablen is descending order
            {
                // In descending order the top row holds the highest visible chainage, so it
                // becomes the end of the window.
                currentScrollChainage.ToChainage = Convert.ToDouble(FirstDisplayedChainageCell.Value);
                tunnelGeometry = currentTunnel.tunnelGeometryList.First;
                NoShow = 0;

                // Check tunnelGeometry for null to avoid an exception
                while ((tunnelGeometry != null) && tunnelGeometry.ChainageNo < currentScrollChainage.ToChainage)
                {
                    tunnelGeometry = tunnelGeometry.Next;
                    NoShow++;
                }

                tunnelGeometry = currentTunnel.tunnelGeometryList.First;
                // Steps back four entries from the top row's position. A negative result makes the
                // loop below take no steps, so FromChainage becomes the first chainage in the
                // list.
                NoShow = NoShow - 4;

                for (int NoCount = 0; tunnelGeometry != null && NoCount < NoShow; NoCount++, tunnelGeometry = tunnelGeometry.Next) ;
                currentScrollChainage.FromChainage = tunnelGeometry.ChainageNo;
                return;
            }
            else
            {
                // Each visited entry overwrites ToChainage, so after the loop it holds the last
                // entry walked, or the top row itself when only that entry exists.
                while (tunnelGeometry != null && NoShow != 0)
                {           // take account for the part left out in the drawing panel
                    currentScrollChainage.ToChainage = tunnelGeometry.ChainageNo;
                    NoShow--;

                    tunnelGeometry = tunnelGeometry.Next;
                }
            }

            if (tunnelGeometry != null)                       // to Chainage not in list - previous chainage is last chainage plus 1
            {
                currentScrollChainage.ToChainage = tunnelGeometry.ChainageNo;
            }
        }

        /// <summary>
        /// Treats the first list entry as the tunnel's start and walks to the last entry for its
        /// end. Both values go to the text boxes and to currentTunnel, whose StartChainage and
        /// EndChainage bound the export ranges. An empty or missing list leaves all of them
        /// unchanged.
        /// </summary>
        private void FindMinMaxChainage()
        {
            TunnelGeometry tunnelGeometry;

            if (currentTunnel == null)
                return;

            if (currentTunnel.tunnelGeometryList == null)
                return;

            if (currentTunnel.tunnelGeometryList.First == null)
                return;

            for (tunnelGeometry = currentTunnel.tunnelGeometryList.First; tunnelGeometry != null; tunnelGeometry = tunnelGeometry.Next)
                endChainage = tunnelGeometry.ChainageNo;

            txtStartChainage.Text = currentTunnel.tunnelGeometryList.First.ChainageNo.ToString();
            txtEndChainage.Text = endChainage.ToString();
            currentTunnel.StartChainage = currentTunnel.tunnelGeometryList.First.ChainageNo;
            currentTunnel.EndChainage = endChainage;
        }

        private void txtTunnelID_TextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, so the tunnel keeps its previous number. Otherwise the tunnel
            // and its geometry list are given the same ID.
            if (txtTunnelID.Text.Length > 0)
            {
                currentTunnel.TunnelNumber = txtTunnelID.Text;
                currentTunnel.tunnelGeometryList.TunnelID = txtTunnelID.Text;
            }
        }

        private void menuRegistrationRegister_Click(object sender, EventArgs e)
        {
            RegisterExport();
        }

        private void menuRegistrationUnregisterThis_Click(object sender, EventArgs e)
        {
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();

            // The root passed to GetVolumInfo is appPath up to and including its first colon, e.g.
            // "C:" from "C:\Apps\X". A path with no colon after index 0 is passed whole.
            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);

            string volnr = sdk.GetVolumInfo(root);
            int status = UnRegisterExport(volnr);

            // Here -3 from UnRegisterExport is the success code. Any other result only shows the
            // error message and changes no state.
            if (status != -3)
            {
                volnr = "Unregistration failed. Please try again later. This feature requires that the computer is connected to the Internet.";
                MessageBox.Show(volnr, "Error");
                return;
            }
            else if (status == -3)
            {
                // After success, regOK is cleared, tunndoc.dat is rewritten in the unregistered -5
                // state and the export buttons are disabled.
                regOK = false;
                // Write tunndoc.dat with status like this: 37al80009-prs (-prs = permission to register, -rhs = permission to use tools)
                TunnDocdat(-5);
                EnableExport(false);
            }

            return;
        }

        private string TDLicenseControl()
        {
            // Checks the license and returns the raw server reply, which TDCheckForUpdate searches
            // for a version tag. A test license ends the check at once: export and the
            // Registration menu are disabled, and a message string is returned instead of a reply.
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();
            TDLicense tdLicense = new TDLicense();
            if (tdLicense.Testlisens(appPath))
            {
                testlisens = true;
                EnableExport(false);
                menuRegistration.Enabled = false;
                return "Test license. Only export to JPG available.";
            }
            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);
            string volnr = sdk.GetVolumInfo(root);

            // An empty result is treated as a missing license file, and a new license is written
            // for the current volume.
            string volnrFromFile = tdLicense.ReadLicenseFile(appPath);

            if (volnrFromFile.Length == 0)
            {
                // In case the license file has been deleted
                volnrFromFile = volnr;
                sdk.CreateLicense(appPath, new byte[1], volnr);
            }
            else if (!string.Equals(volnr, volnrFromFile))
            {
                // A stored volume that differs from this machine's counts as a license from
                // another PC. The license is regenerated and export is disabled until this
                // installation registers.
                sdk.RegenerateLicense(appPath, tdLicense.Lisenseier);
                MessageBox.Show("License file moved from another PC. Export utilities will not be available until this installation has been registered.", "Information", MessageBoxButtons.OK);
                TunnDocdat(-5);
                EnableExport(false);
            }

            RingHjem.RingHjem rh = new RingHjem.RingHjem();
            string licenseNr = tdLicense.Lisenseier;
            // Only the part of Lisenseier before its first colon is sent as the license number.
            // Remove throws when there is no colon.
            licenseNr = licenseNr.Remove(licenseNr.IndexOf(":"));
            // The day is padded to two digits, e.g. 7 becomes "07", so dag is the year followed by
            // a two-digit month and a two-digit day.
            string dag = System.DateTime.Now.Day.ToString();
            if (System.DateTime.Now.Day < 10)
                dag = "0" + System.DateTime.Now.Day.ToString();

            string parms = "?kontr=1&"+"dag="+ System.DateTime.Now.Year + System.DateTime.Now.Date.ToString("MM") + dag+
                "&knr=" + licenseNr + "&snr=" + volnr;

            string status = rh.ConnectAndSend(addr, parms);
            int reg = -5;
            // A reply that fails StatusCheck leaves the export state as it was. A valid reply
            // whose lis field lacks -rhs counts as -5, and the user is shown who disabled this
            // computer.
            if (StatusCheck(status))
            {
                reg = CheckRegistrationStatus(status);

                if (reg == -5)
                {
                    parms = "Export utility has been disabled for this computer by:\r\n\r\n";
                    string[] who = GetUnregisteredBy(status);
                    parms = parms + "User: " + who[0] + "\r\n" + "Computer: " + who[1] + "\r\n" + "Domain: " + who[2] + "\r\n" + "Date: " + who[3];
                    MessageBox.Show(parms, "Information", MessageBoxButtons.OK);
                    TunnDocdat(-5);
                    EnableExport(false);
                }
            }
            return status;
        }

        private string[] GetUnregisteredBy(string status)
        {
            // Returns the text after "by:" split on "<br>" into at most five parts; the caller
            // shows the first four as user, computer, domain and date. If "by:" is not found after
            // index 0, the one-element separator array is returned as it is.
            string[] s = {"<br>"};
            string[] who = s;
            int pos = status.IndexOf("by:");
            if (pos > 0)
            {
                status = status.Substring(pos + 3);
                who = status.Split(s, 5, StringSplitOptions.None);
            }
            return who;
        }

        private int CheckRegistrationStatus(string html)
        {
            // Searches the text from five characters past the start of "lis:" (the tag plus one
            // more) for "-rhs". Finding it returns -3, registered. Anything else, including a
            // missing tag, returns -5. These two codes are the registration states used throughout
            // this class.
            int pos = html.IndexOf("lis:");
            string status = "";
            if (pos >= 0)
            {
                status = html.Substring(pos + 5);
                if (status.Contains("-rhs"))
                    return -3;    // registred

            }
            return -5;
        }

        private void TDCheckForUpdate()
        {
            String status = TDLicenseControl();
            if (status.Contains("ver:"))
            {
                int pos = status.IndexOf("ver:");
                if (pos >= 0)
                {
                    status = status.Substring(pos + 5);
                    string[] s = { "<br>" };
                    string[] newVer = status.Split(s, StringSplitOptions.None);
                    try
                    {
                        Double v1 = Convert.ToDouble(newVer[0]);
                        status = this.ProductVersion;
                        status = status.Remove(status.LastIndexOf('.'));
                        status = status.Remove(status.LastIndexOf('.'));
                        Double v2 = Convert.ToDouble(status);
                    }
                    catch { }

                }
            }
        }

        //clx Registration -----
        private void RegisterExport()
        {
            // Sends a registration request with the day stamp, license number, volume info, domain
            // and computer name. A valid reply with -rhs stores -3 in tunndoc.dat and enables
            // export, while any other valid reply stores -5 and disables it. An invalid reply is
            // shown raw, and the stored state stays as it was.
            string parms = "?rex=ja";
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();
            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);
            string volnr = sdk.GetVolumInfo(root);
            string computerName = System.Windows.Forms.SystemInformation.ComputerName;
            string domain = System.Windows.Forms.SystemInformation.UserDomainName;

            TDLicense tdLicense = new TDLicense();
            tdLicense.ReadLicenseFile(appPath);
            string licenseNr = tdLicense.Lisenseier;
            licenseNr = licenseNr.Remove(licenseNr.IndexOf(":"));
            string dag = System.DateTime.Now.Day.ToString();
            if (System.DateTime.Now.Day < 10)
                dag = "0" + System.DateTime.Now.Day.ToString();
            parms = parms + "&dag=" + System.DateTime.Now.Year + System.DateTime.Now.Date.ToString("MM") + dag + "&knr=" + licenseNr + "&snr=" + volnr + "&dom=" + domain + "&cmp=" + computerName;
            RingHjem.RingHjem rh = new RingHjem.RingHjem();
            string status = rh.ConnectAndSend(addr, parms);

            if (StatusCheck(status))
            {
                int reg = CheckRegistrationStatus(status);
                if (reg == -3)
                {
                    TunnDocdat(-3);
                    EnableExport(true);
                    MessageBox.Show("Registration OK. You may now use the export utilities.", "Registration", MessageBoxButtons.OK);
                }
                else
                {
                    TunnDocdat(-5);
                    EnableExport(false);
                    MessageBox.Show("Registration Failed. Export utilities are not available.", "Registration", MessageBoxButtons.OK);
                }
            }
            else
               MessageBox.Show(status, "Registration failed");
        }


        /// <summary>
        /// Rewrites tunndoc.dat in appPath with the volume info plus "-rhs" for status -3, or
        /// "-prs" for any other status, passed through kfil.RC4 with sdk.Passord. FileMode.Create
        /// replaces any earlier file. The 100-byte buffer is replaced by the RC4 result, so it does
        /// not limit the output size.
        /// </summary>
        private void TunnDocdat(int status)
        {
            koding.Kryptering.Filkryptering kfil = new koding.Kryptering.Filkryptering();
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();

            Encoding encoding = Encoding.GetEncoding("windows-1252");

            byte[] tunndocdat = new byte[100];
            string pwd = "";

            string fn = Path.Combine(appPath, "tunndoc.dat");

            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);

            string volnr = sdk.GetVolumInfo(root);
                
            FileStream tdstream = new FileStream(fn, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(tdstream, encoding);

            if (status == -3)
            {
                pwd = volnr + "-rhs";
            }
            else
            {
                pwd = volnr + "-prs";
            }

            tunndocdat = kfil.RC4(pwd, sdk.Passord, encoding);
            bw.Write(tunndocdat);
            bw.Close();
            tdstream.Close();        
        }

        private bool ReadTunnDocdat()
        {
            // Reverse of TunnDocdat: reads every byte of the file and passes it through kfil.RC4
            // with the same sdk.Passord. Any decoded text containing "-rhs" counts as registered,
            // and regOK is set to match the return value. A missing file returns false and leaves
            // regOK unchanged.
            koding.Kryptering.Filkryptering kfil = new koding.Kryptering.Filkryptering();
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();
            Encoding encoding = Encoding.GetEncoding("windows-1252");
            string pwd = "";
            string fn = Path.Combine(appPath, "tunndoc.dat");

            if (!File.Exists(fn))
            {
                return false;
            }

            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);

            sdk.GetVolumInfo(root);
            FileStream tdstream = new FileStream(fn, FileMode.Open);
            BinaryReader br = new BinaryReader(tdstream, encoding);
            long numBytes = tdstream.Length;
            int i = 0;
            byte[] filecontent = new byte[numBytes];
            while (i < numBytes)
            {
                filecontent[i] = br.ReadByte();
                i++;
            }
            br.Close();
            tdstream.Close();

            pwd = kfil.RC4(filecontent, sdk.Passord, encoding);
            if (pwd.Contains("-rhs"))
            {
                regOK = true;
                return true;
            }
            else
            {
                regOK = false;
                return false;
            }
        }

        private int UnRegisterExport(string volnr)
        {
            // A null or empty volnr means this computer's own volume; the unregister-other handler
            // passes another computer's volume instead. The method returns -3 only when a valid
            // reply's lis field contains -rhs. An invalid reply, or one without "lis:", gives -5.
            string parms = "?rex=nei";
            string computerName = System.Windows.Forms.SystemInformation.ComputerName;
            string domain = System.Windows.Forms.SystemInformation.UserDomainName;
            string user = System.Windows.Forms.SystemInformation.UserName;
            serienummerdisk.diskserienummer sdk = new serienummerdisk.diskserienummer();

            string root = appPath;
            int pos = appPath.IndexOf(":");
            if (pos > 0)
                root = appPath.Substring(0, pos + 1);

            if (string.IsNullOrEmpty(volnr))
                volnr = sdk.GetVolumInfo(root);

            TDLicense tdLicense = new TDLicense();
            tdLicense.ReadLicenseFile(appPath);
            string licenseNr = tdLicense.Lisenseier;
            licenseNr = licenseNr.Remove(licenseNr.IndexOf(":"));
            string dag = System.DateTime.Now.Day.ToString();
            if (System.DateTime.Now.Day < 10)
                dag = "0" + System.DateTime.Now.Day.ToString();
            parms = parms + "&dag=" + System.DateTime.Now.Year + System.DateTime.Now.Date.ToString("MM") + dag + "&knr=" + licenseNr + "&snr=" + volnr + "&dom=" + domain + "&cmp=" + computerName + "&user=" + user;
            RingHjem.RingHjem rh = new RingHjem.RingHjem();
            string status = rh.ConnectAndSend(addr, parms);
            if (StatusCheck(status))
            {
                pos = status.IndexOf("lis:");
                if (pos >= 0)
                {
                    return CheckRegistrationStatus(status);
                }
                else
                    return -5;
            }
            else
                return -5;
        }

        private int GetNoOfRegistrations(string html)
        {
            // Parses the integer found five characters past "ant:", up to the first "<br>", and
            // returns -1 when the tag is absent. Empty entries are dropped, so a "<br>" right
            // after the tag does not become the number. Convert.ToInt32 throws on non-numeric
            // text.
            int pos = html.IndexOf("ant:");
            int no = -1;
            if (pos >= 0)
            {
                html = html.Substring(pos + 5);
                string[] s = { "<br>" };
                string[] who;
                who = html.Split(s, StringSplitOptions.RemoveEmptyEntries);
                no = Convert.ToInt32(who[0]);
            }
            return no;
        }
        private string[] GetRegistrations()
        {
            // Asks the server for the registrations under this license number. An invalid reply
            // gives an empty array.
            TDLicense tdLicense = new TDLicense();
            tdLicense.ReadLicenseFile(appPath);
            string licenseNr = tdLicense.Lisenseier;
            licenseNr = licenseNr.Remove(licenseNr.IndexOf(":"));
            string parms = "?rex=hvem" + "&knr=" + licenseNr;
            RingHjem.RingHjem rh = new RingHjem.RingHjem();
            string status = rh.ConnectAndSend(addr, parms);

            string[] reg = new string[0];
            
            if (StatusCheck(status))
            {
                reg = GetRegistrationList(status);
            }
            return reg;
        }

        private string[] GetRegistrationList(string html)
        {
            // Splits the text after "who:" on "<br>" and drops the last piece, which is whatever
            // follows the final separator. E.g. "who: A;1<br>B;2<br></html>" gives "A;1" and
            // "B;2". The method returns null when the tag is absent.
            string[] no = null;
            int pos = html.IndexOf("who:");
            if (pos >= 0)
            {
                html = html.Substring(pos + 5);
                string[] s = { "<br>" };
                string[] who = html.Split(s, StringSplitOptions.None);
                int noWho = who.Length - 1;
                no = new string[noWho];
                for (int i = 0; i < noWho; i++)
                    no[i] = who[i];
            }
            return no;
        }

        private bool StatusCheck(string str)
        {
            // A reply is accepted only if it contains both fixed marker strings and at least one
            // of the ver:, reg:, lis: or who: tags. Any other text, such as a connection error
            // message, is rejected.
            if (str.Contains("IXVINEX") && str.Contains("TunnDoc"))
            {
                if (str.Contains("ver:") || str.Contains("reg:") || str.Contains("lis:") || str.Contains("who:")) 
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private void menuRegistrationUnregisterOther_Click(object sender, EventArgs e)
        {
            // Lets the user pick another computer's registration and unregisters it. The selection
            // field is read after the dialog closes, and a value of -1 or below means nothing was
            // chosen. The volume info is the part of the chosen entry before its first ';'.
            string[] registrationList = GetRegistrations();
            DisableOtherRegistration dlg = new DisableOtherRegistration(registrationList, this);
            dlg.ShowDialog();
            if (selection > -1)
            {
                char[] c = { ';' };
                string[] computer = registrationList[selection].Split(c);
                string volnr = computer[0];
                int status = UnRegisterExport(volnr);
                if (status == -3)
                    MessageBox.Show("Unregistration of other computer completed. You may now register this computer to use the Export utilities.", "Unregistering Export utilities.", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Unregistration of other computer failed. Try again later.", "Unregistering Export utilities.", MessageBoxButtons.OK);
            }
        }

        private void EnableExport(bool mode)
        {
            // Without a loaded tunnel, all three export buttons stay disabled whatever mode asks
            // for.
            if (currentTunnel == null)
                mode = false;
            ShowCSVButton(mode);
            ShowDXFButton(mode);
            ShowPDFButton(mode);
        }

        private string Fil() 
        {
            // Reads a fixed local file into a string. ReadAllText throws if the file does not
            // exist.
            String html = System.IO.File.ReadAllText(@"C:\tmp\ixvinex.htm");
            return html;
        }

        // -- clx Registration

        private void tabExportManagement_Click(object sender, EventArgs e)
        {
            // Tab 0 only loads tunnel data. Every other tab needs registration, which is checked
            // through tunndoc.dat; when that check fails, test licenses get an explanation and
            // others are offered RegisterExport.
            if (project.tunnelList.firstTunnel == null)
            {
                MessageBox.Show("No tunnels defined in this project.");
                return;
            }

            if (tabExportManagement.SelectedIndex == 0)
            {
                // User selects File->Export, get tunnel if not present and initialise controls
                ShowGetTunnelData(true);
            }
            else
            {
                // User selects Export CSV etc, check registration status
                if (System.IO.File.Exists(Path.Combine(appPath, "tunndoc.dat")))
                {
                    // User have read file?
                    if (ReadTunnDocdat())
                    {
                        EnableExport(true);
                        ShowGetTunnelData(true);
                        regOK = true;
                    }
                    else if (testlisens)
                    {
                        String message = "The use of this feature requires a registration and is disabled in the test version.";
                        // Index 2 is the spreadsheet tab, so its message also points to the
                        // example result.
                        if (tabExportManagement.SelectedIndex == 2)
                            message = "The use of this feature requires a registration and is disabled in the test version. See Example Spreadsheet.pdf available from the Start Menu to see the result of an export to a spreadsheet.";
                        MessageBox.Show(message, "Information", MessageBoxButtons.OK);
                    }
                    else
                    {
                        String message = "The use of this feature requires a registration. Click Yes to connect and register";
                        DialogResult res = MessageBox.Show(message, "Information", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            RegisterExport();
                        }
                        // The file is read again after a possible registration, so the stored
                        // result, not the reply, decides the buttons and the tunnel-data controls.
                        bool t = ReadTunnDocdat();
                        EnableExport(t);
                        ShowGetTunnelData(t);
                    }

                }
                else
                {
                    // No file, not registered
                    if (testlisens)
                    {
                        String message = "The use of this feature requires a registration and is disabled in the test version.";
                        if (tabExportManagement.SelectedIndex == 2)
                            message = "The use of this feature requires a registration and is disabled in the test version. See Example Spreadsheet.pdf available from the Start Menu to see the result of an export to a spreadsheet.";
                        MessageBox.Show(message, "Information", MessageBoxButtons.OK);
                    }
                    else
                    {
                        String message = "The use of this feature requires a registration. Click Yes to connect and register";
                        DialogResult res = MessageBox.Show(message, "Information", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            RegisterExport();
                        }
                    }
                    // This also runs for a test license. With no file, ReadTunnDocdat returns
                    // false unless registration just created one.
                    bool ready = ReadTunnDocdat();
                    EnableExport(ready);
                    ShowGetTunnelData(ready);
                }
            }
        }

        private void ShowOrHideFileButton()
        {
            // Export needs both a chosen tunnel name and a registered installation.
            if (tunnelname.Length > 0 && regOK)
                EnableExport(true);
            else
                EnableExport(false);
        }
        
        //DXF 
        private void ShowDXFButton(bool mode)
        {
            cmdCreateDXF.Enabled = mode;
        }

        private void cmdCreateDXF_Click(object sender, EventArgs e)
        {
            // An empty or reversed range, e.g. 100 to 100, is rejected before any file is chosen.
            if (fromChainage >= toChainage)
            {
                MessageBox.Show("Invalid from and to chainage values.", "Error", MessageBoxButtons.OK);
                return;
            }

            // Check that the user has not entered a chainage value out of the tunnel
            if (fromChainage < currentTunnel.StartChainage || toChainage > currentTunnel.EndChainage)
            {
                MessageBox.Show("Invalid from and/or to chainage values. Check against min and max values for tunnel.", "Error", MessageBoxButtons.OK);
                return;
            }

            // A layer name is needed only for the optional layers that are checked.
            if (chkQ.Checked)
            {
                if (txtNameQ.Text.Length == 0)
                {
                    MessageBox.Show("Name of Q layer is missing.", "Input error", MessageBoxButtons.OK);
                    return; // needed to avoid exception
                }
            }

            if (chkRockDescription.Checked)
            {
                if (txtNameRockDescription.Text.Length == 0)
                {
                    MessageBox.Show("Name of Rock description layer is missing.", "Input error", MessageBoxButtons.OK);
                    return; // needed to avoid exception
                }
            }

            if (chkComments.Checked)
            {
                if (txtNameComments.Text.Length == 0)
                {
                    MessageBox.Show("Name of Comments layer is missing.", "Input error", MessageBoxButtons.OK);
                    return; // needed to avoid exception
                }
            }

            // TryParse uses the current culture. Any unparsable height or distance stops the
            // export before the save dialog opens.
            double heightComment, heightRockDescription, verticalDistance;
            if (!double.TryParse(txtCommentsHeight.Text, out heightComment) ||
                !double.TryParse(txtRockDescriptionHeight.Text, out heightRockDescription) ||
                !double.TryParse(txtdy.Text, out verticalDistance))
            {
                MessageBox.Show("Invalid height or distance value.", "Input error", MessageBoxButtons.OK);
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "AutoCad DXF|*.DXF";
            dlg.Title = "Export to DXF file";

            // The suggested file name is the project ID, tunnel name and range, e.g. "P1-T2
            // 100-250".
            dlg.FileName = project.ProjectId + "-" + tunnelname + " " + fromChainage + "-" + toChainage;

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
                return;
            }

            if (dlg.FileName == "")
            {
                MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
                return;
            }

            outputpath = dlg.FileName;

            // Prepare the geology information
            geologyInfo.JointLayer = txtNameJoint.Text.Length>0 ? txtNameJoint.Text : NameJoint;
            geologyInfo.ZoneLayer = txtNameZone.Text.Length>0 ? txtNameZone.Text : NameZone;
            geologyInfo.StrikeDipLayer = txtNameStrikeDip.Text.Length>0 ? txtNameStrikeDip.Text : NameStrikeDip;

            geologyInfo.SingleLayer = chkSingleGeologyLayer.Checked;
            geologyInfo.ExportQ = chkQ.Checked;
            geologyInfo.QLayer = txtNameQ.Text;
            geologyInfo.ExportComments = chkComments.Checked;
            geologyInfo.CommentsLayer = txtNameComments.Text;
            geologyInfo.HeightComment = heightComment;

            geologyInfo.ExportRockDescription = chkRockDescription.Checked;
            geologyInfo.RockDescriptionLayer = txtNameRockDescription.Text;
            geologyInfo.HeightRockDescription = heightRockDescription;

            geologyInfo.VerticalDistanceToDrawing =  verticalDistance;
            geologyInfo.FromChainage = fromChainage;
            geologyInfo.ToChainage = toChainage;

            // Make the DXF file
            DXF = new DXFExport(norsk);

            if (DXF == null)
            {
                MessageBox.Show("TunnDoc2XML have to be started from TunnDoc DB.", "Error", MessageBoxButtons.OK);
                return;
            }
             
            // Shows the wait cursor while the export runs on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            DXF.Export(currentTunnel, geologyInfo, outputpath);
            Cursor.Current = Cursors.Default;
        }

        // CSV/XLS
        private void ShowCSVButton(bool mode)
        {
            cmdCreateCSV.Enabled = mode;
        }

        private void cmdCreateCSV_Click(object sender, EventArgs e)
        {
            // Validates the range the same way as the DXF export, then tries Excel first. Only
            // when that fails is the user offered a CSV file, with the same naming and cancel
            // handling as the DXF dialog.
            if (fromChainage >= toChainage)
            {
                MessageBox.Show("Invalid from and to chainage values.", "Error", MessageBoxButtons.OK);
                return;
            }

            // Check that the user has not entered a chainage value out of the tunnel
            if (fromChainage < currentTunnel.StartChainage || toChainage > currentTunnel.EndChainage)
            {
                MessageBox.Show("Invalid from and/or to chainage values. Check against min and max values for tunnel.", "Error", MessageBoxButtons.OK);
                return;
            }

            ExcelExport Excel = new ExcelExport(norsk);
            
            Cursor.Current = Cursors.WaitCursor;
            bool export = Excel.Export2Excel(currentTunnel, fromChainage, toChainage);
            Cursor.Current = Cursors.Default;
            
            // If we was unable to export, give at chance for a csv file
            if (!export)
            {
                DialogResult result = MessageBox.Show("Could not start Excel, save data to CSV file?", "Export error", MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel)
                    return;

                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Comma separated file CSV|*.CSV";
                dlg.Title = "Export to CSV file";

                dlg.FileName = project.ProjectId + "-" + tunnelname + " " + fromChainage + "-" + toChainage;

                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
                    return;
                }

                if (dlg.FileName == "")
                {
                    MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
                    return;
                }

                outputpath = dlg.FileName;

                // The CSV export receives the project name in addition to the tunnel and the
                // range.
                CSVExport csv = new CSVExport();
                csv.Export(currentTunnel, outputpath, project.Name, fromChainage, toChainage);
            }
        }

    }
}
