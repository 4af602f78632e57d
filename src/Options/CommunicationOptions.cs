/*
 * Holds serializable communication settings: a device address, an array of messages, an identifier
 * string, an active flag, and the height of a log panel with the widths of its three columns. The
 * constructor gives every field a default, and each property is a plain get/set pair with no
 * validation, so any value assigned later is stored as given.
 */
using System;

namespace LORREVEX.Options
{
    [Serializable()]
    public class CommunicationOptions
    {
        private int _Address;

        private CommunicationMessage[] _Messages;
        private string _Ident;
        private bool _Active;
        
        public CommunicationOptions()
        {
            // Messages starts as an empty array rather than null, so a fresh instance can be
            // iterated at once; the setter does not check for null, so this only holds until
            // something else is assigned.
            _Messages = new CommunicationMessage[0];
            LogPanelHeight = 200;
            NameColumnWidth = 80;
            ContentColumnWidth = 200;
            CommentColumnWidth = 200;
            _Ident = "";
            _Active = false;
            // Address defaults to 3, and neither this constructor nor the setter limits its range.
            _Address = 3;
        }

        public int Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public CommunicationMessage[] Messages
        {
            get { return _Messages; }
            set { _Messages = value; }
        }

        // logpanel height
        private int _LogPanelHeight;

        public int LogPanelHeight
        {
            get { return _LogPanelHeight; }
            set { _LogPanelHeight = value; }
        }

        // name column width
        private int _NameColumnWidth;

        public int NameColumnWidth
        {
            get { return _NameColumnWidth; }
            set { _NameColumnWidth = value; }
        }

        // content column width
        private int _ContentColumnWidth;

        public int ContentColumnWidth
        {
            get { return _ContentColumnWidth; }
            set { _ContentColumnWidth = value; }
        }

        // comment column width
        private int _CommentColumnWidth;

        public int CommentColumnWidth
        {
            get { return _CommentColumnWidth; }
            set { _CommentColumnWidth = value; }
        }

        public string Ident
        {
            get { return _Ident; }
            set { _Ident = value; }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }
    }
}
