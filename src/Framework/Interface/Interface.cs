using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using LORREVEX.Framework.Forms;

namespace LORREVEX.Framework.Interface
{
    /// <summary>
    /// Automation of a running program through the cards of its main window. A name is
    /// "Card.Item[.Attribute]" ("Generator.Slot0.Mode"): the card of that name gets
    /// "Item[.Attribute]". A name that starts with no card's name goes to the cards that answer
    /// a query for it. Every call runs on the main window's thread.
    /// </summary>
    public class Interface
    {
        #region Private members

        private MainForm mainForm;

        /// <summary>
        /// One automation handler of a card: returns how many names it handles, 0 when the name
        /// is not the card's; with query true it only answers.
        /// </summary>
        private delegate int CardHandler(Card card, string name, bool query);

        #endregion

        #region Constructor

        public Interface()
        {
        }

        public Interface(MainForm mainForm)
        {
            Initialize(mainForm);
        }

        protected void Initialize(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        #endregion

        #region Automation

        public void SetValue(string name, string value)
        {
            Dispatch(name, false, (card, item, query) => card.SetValue(item, value, query, true));
        }

        public string GetString(string name)
        {
            string result = string.Empty;
            Dispatch(name, true, (card, item, query) =>
            {
                string value;
                int handled = card.GetValue(item, out value, query, false);
                if (!query)
                {
                    result = value;
                }
                return handled;
            });
            return result;
        }

        public double GetValue(string name)
        {
            double result = 0;
            Dispatch(name, true, (card, item, query) =>
            {
                double value;
                int handled = card.GetValue(item, out value, query, false);
                if (!query)
                {
                    result = value;
                }
                return handled;
            });
            return result;
        }

        public void SetEvent(string name)
        {
            Dispatch(name, false, (card, item, query) => card.SetEvent(item, query, true));
        }

        public double[] GetStream(string name)
        {
            double[] result = new double[0];
            Dispatch(name, true, (card, item, query) =>
            {
                double[] value;
                int handled = card.GetStream(item, out value, query, false);
                if (!query)
                {
                    result = value;
                }
                return handled;
            });
            return result;
        }

        public void SetStream(string name, double[] value)
        {
            Dispatch(name, false, (card, item, query) => card.SetStream(item, value, query, true));
        }

        /// <summary>
        /// Closes the main window for good, even when the program lets a user's close only hide
        /// it: the setup is saved as on File > Exit, and the window's thread ends.
        /// </summary>
        public void Close()
        {
            Invoke(() =>
            {
                mainForm.Program.CanClose = true;
                mainForm.Close();
                Application.ExitThread();
            });
        }

        #endregion

        #region Routing

        /// <summary>
        /// Runs the handler on the main window's thread: on the card named before the first dot,
        /// else on the cards that answer a query for the whole name (a getter: the first of them).
        /// </summary>
        private void Dispatch(string name, bool first, CardHandler handler)
        {
            Invoke(() =>
            {
                int dot = name.IndexOf('.');
                if (dot > 0)
                {
                    string cardName = name.Substring(0, dot);
                    foreach (Card card in mainForm.Cards)
                    {
                        if (card.Name == cardName)
                        {
                            if (handler(card, name.Substring(dot + 1), false) == 0)
                            {
                                throw new ArgumentException("The card " + cardName + " does not handle " + name + ".", "name");
                            }
                            return;
                        }
                    }
                }

                List<Card> answered = new List<Card>();
                foreach (Card card in mainForm.Cards)
                {
                    if (handler(card, name, true) > 0)
                    {
                        answered.Add(card);
                    }
                }
                if (answered.Count == 0)
                {
                    throw new ArgumentException("No card handles " + name + ".", "name");
                }
                foreach (Card card in first ? answered.GetRange(0, 1) : answered)
                {
                    handler(card, name, false);
                }
            });
        }

        /// <summary>
        /// Runs the action on the main window's thread; an exception it throws reaches the caller
        /// as itself (Control.Invoke on Mono wraps it in a TargetInvocationException).
        /// </summary>
        private void Invoke(MethodInvoker action)
        {
            try
            {
                mainForm.Invoke(action);
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }

        #endregion
    }
}
