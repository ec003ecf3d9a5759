/*
 * Watches the Windows shell for drives being added or removed and records each event as a
 * NotifyInfos. RegisterChangeNotify gets the item id of a special folder and registers a window
 * handle, so the shell posts WM_SHNOTIFY to that window. The window's message handler must pass
 * that message's wParam and lParam to NotificationReceipt, which turns both item ids into paths
 * and appends the result to NotificationsReceived. notifyId links registration to
 * UnregisterChangeNotify and holds only the latest registration.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace ShellNotification
{
    /// <summary>
    /// Registers a window for the Windows shell's change notifications (shell32)
    /// and turns each notification message into a NotifyInfos
    /// </summary>
    public class ShellNotifications
    {
        /// <summary>
        /// Only the two drive events are declared; RegisterChangeNotify ORs them into one event
        /// mask.
        /// </summary>
        public enum SHCNE
        {
            SHCNE_DRIVEREMOVED = 0x00000080,
            SHCNE_DRIVEADD = 0x00000100
        }

        /// <summary>
        /// 0 selects the desktop, the root of the shell namespace.
        /// </summary>
        public enum CSIDL
        {
            CSIDL_DESKTOP = 0x0000
        }

        // message the shell sends to the registered window: WM_APP + 1
        public const int WM_SHNOTIFY = 0x8001;
        /// <summary>
        /// Both source flags are ORed into fSources, so events come from file-system interrupts and
        /// from the shell itself.
        /// </summary>
        private const int SHCNRF_InterruptLevel = 0x0001;
        private const int SHCNRF_ShellLevel = 0x0002;

        /// <summary>
        /// Untyped list that grows by one NotifyInfos per handled message and is not cleared in
        /// this class; readers must cast each item.
        /// </summary>
        public ArrayList NotificationsReceived = new ArrayList();
        /// <summary>
        /// 0 means not registered.
        /// </summary>
        private uint notifyId = 0;

        /// <summary>
        /// Sequential layout so it marshals as the shell's entry: the item id pointer followed by
        /// the recursive flag.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SHChangeNotifyEntry
        {
            public IntPtr pIdl;
            public bool Recursively;
        }

        /// <summary>
        /// The two pointers that wParam points at; either may be zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SHNOTIFYSTRUCT
        {
            public IntPtr dwItem1;
            public IntPtr dwItem2;
        }

        [DllImport("shell32.dll")]
        private static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, CSIDL nFolder, out IntPtr ppidl);

        [DllImport("shell32.dll")]
        private static extern uint SHChangeNotifyRegister(IntPtr hWnd, int fSources, SHCNE fEvents, int wMsg, int cEntries, ref SHChangeNotifyEntry pfsne);

        [DllImport("shell32.dll")]
        private static extern bool SHChangeNotifyDeregister(uint ulID);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern bool SHGetPathFromIDList(IntPtr pidl, StringBuilder pszPath);

        // returns the registration id, 0 when the shell refused
        public uint RegisterChangeNotify(IntPtr hWnd, CSIDL folder, bool recursive)
        {
            SHChangeNotifyEntry entry = new SHChangeNotifyEntry();
            // A nonzero result is a failed HRESULT, and 0 is returned without registering.
            if (SHGetSpecialFolderLocation(hWnd, folder, out entry.pIdl) != 0)
                return 0;
            entry.Recursively = recursive;
            // cEntries is 1 because a single entry is passed by ref.
            notifyId = SHChangeNotifyRegister(hWnd, SHCNRF_InterruptLevel | SHCNRF_ShellLevel,
                SHCNE.SHCNE_DRIVEADD | SHCNE.SHCNE_DRIVEREMOVED, WM_SHNOTIFY, 1, ref entry);
            return notifyId;
        }

        public bool UnregisterChangeNotify()
        {
            // Returns false without calling the shell when nothing is registered, so a second call
            // deregisters nothing.
            if (notifyId == 0)
                return false;
            bool done = SHChangeNotifyDeregister(notifyId);
            // Cleared even when deregistration fails, so the id is never retried.
            notifyId = 0;
            return done;
        }

        // wParam points to the two item ids, lParam is the event
        public bool NotificationReceipt(IntPtr wParam, IntPtr lParam)
        {
            // wParam must come from a WM_SHNOTIFY message; the struct is copied out before the
            // item ids are read.
            SHNOTIFYSTRUCT items = (SHNOTIFYSTRUCT)Marshal.PtrToStructure(wParam, typeof(SHNOTIFYSTRUCT));
            // lParam carries the event code, e.g. 0x100 becomes SHCNE_DRIVEADD.
            NotifyInfos info = new NotifyInfos((SHCNE)(int)lParam);
            info.Item1 = PathOf(items.dwItem1);
            info.Item2 = PathOf(items.dwItem2);
            NotificationsReceived.Add(info);
            return true;
        }

        private static String PathOf(IntPtr pidl)
        {
            // 260 characters is MAX_PATH, the largest path SHGetPathFromIDList writes.
            StringBuilder path = new StringBuilder(260);
            // A zero id, or an item with no file-system path, gives an empty string, so Item1 and
            // Item2 are never null.
            if (pidl == IntPtr.Zero || !SHGetPathFromIDList(pidl, path))
                return "";
            return path.ToString();
        }
    }
}
