/*
 * A serializable record of six string fields describing one communication message, each held in a
 * private field behind a plain get/set property that does no checking.
 */
using System;

namespace LORREVEX.Options
{
    [Serializable()]
    public class CommunicationMessage
    {
        private string _name;
        private string _message;
        private string _comment;
        private string _address;
        private string _length;
        private string _command;

        /// <summary>
        /// Only Comment, Message and Name start as empty strings; Address, Length and Command stay
        /// null until assigned, so code reading them must allow for null.
        /// </summary>
        public CommunicationMessage()
        {
            Comment = string.Empty;
            Message = string.Empty;
            Name = string.Empty;
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string Length
        {
            get { return _length; }
            set { _length = value; }
        }
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }
    }
}
