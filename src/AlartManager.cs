/*
 * Keeps alert rules, saved as indented JSON in alarts.dat in the working directory, and opens a
 * modal alert window when a line's count reaches a rule's threshold. Load and Save replace the
 * shared Sets list. ShowAlart is given each new count for a line; it uses Dones so each rule fires
 * once until the count falls back below its threshold, and uses AlartFormShown to skip checks
 * while an alert window is open.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace AIBoxLineCountViewer
{
	public static class AlartManager
	{
		public class AlartSet
		{
			public uint LineNum;
			public string Name = "";
			public int Threshold = 0;
			public int Time = 10;
			public bool Sound = false;
			public bool SoundRepeat = false;
			public int SoundNum;
			public string SoundFile = "";
			public string Msg = "";

			/// <summary>
			/// A shallow copy is enough here, because every field is a value type or an immutable
			/// string.
			/// </summary>
			public AlartSet Clone()
			{
				return (AlartSet)this.MemberwiseClone();
			}
		}

		/// <summary>
		/// A relative name, so it is resolved against the current working directory.
		/// </summary>
		private const string AlartFile = "alarts.dat";

		public static bool Load()
		{
            try
            {
                // A missing file yields an empty rule list, and Load still returns true.
                if (!System.IO.File.Exists(AlartFile))
                {
                    Sets = new();
                }
                else
                {
                    string jsonstr = System.IO.File.ReadAllText(AlartFile);
                    // An empty file leaves the current Sets unchanged.
                    if (!string.IsNullOrEmpty(jsonstr))
                    {
                        Sets = JsonConvert.DeserializeObject<System.Collections.Generic.List<AlartManager.AlartSet>>(jsonstr)!;
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                CommonFunc.ShowErrMsgBox(err, "");
            }

            return false;
		}

		/// <summary>
		/// Writes the file first; Sets and Dones change only after the write succeeds, so a failed
		/// save keeps the old rules in force.
		/// </summary>
		public static bool Save(System.Collections.Generic.List<AlartSet> sets)
		{
            try
            {
                string jsonstr = JsonConvert.SerializeObject(sets, Formatting.Indented);
                System.IO.File.WriteAllText(AlartFile, jsonstr);

                Sets = sets;
                // Clearing Dones re-arms every rule after a save.
                Dones.Clear();

                return true;
            }
            catch (Exception err)
            {
                CommonFunc.ShowErrMsgBox(err, "");
            }

            return false;
        }

        public static System.Collections.Generic.List<AlartSet> Sets = new();
		public static int AlartMax = 30;

		private static System.Collections.Generic.List<AlartSet> Dones = new();
		/// <summary>
		/// Changed only inside the BeginInvoke callback, so it counts alert windows that are open
		/// on the UI thread.
		/// </summary>
		private static int AlartFormShown = 0;

		public static void ShowAlart(Control ctrl, Line? line, int count)
		{
			if (line == null) return;

			// A rule stays in Dones after it alerts, and it is re-armed only once the count drops
			// below the threshold copied when that rule fired.
			Dones.RemoveAll(a => a.LineNum == line.LineNum && count < a.Threshold);    //閾値割れ

			// While any alert window is open, incoming counts trigger nothing, and they are not
			// queued for later.
			if (AlartFormShown < 1)
			{
				foreach (var alart in Sets)
				{
					// A rule is identified by LineNum plus Name, so two rules with the same line
					// and name share one Dones entry.
					if (alart.LineNum == line.LineNum && count >= alart.Threshold && !Dones.Exists(a => a.LineNum == alart.LineNum && a.Name == alart.Name))
					{
						// Recorded before the window is queued, so a later call made before the
						// callback runs cannot queue a second window for the same rule.
						Dones.Add(alart.Clone());

                        // BeginInvoke queues the dialog on ctrl's UI thread and returns at once;
                        // several rules matched in one call each queue their own window.
                        ctrl.BeginInvoke((Action)(() =>
                        {
                            AlartFormShown++;
                            try
                            {
                                string dateTimeMsg = $"[{CommonFunc.GetAiboxTime():yyyy/MM/dd HH:mm:ss}] ";
                                dateTimeMsg += $"[{line.MapName}] [{line.Name}] ";
                                dateTimeMsg += $"[カウント値：{count}以上]";

                                using (var form = new FormAlart(alart, dateTimeMsg))
                                {
                                    form.StartPosition = FormStartPosition.CenterScreen;
                                    form.TopMost = true;
                                    form.ShowDialog();
                                }
                            }
                            catch (Exception err)
                            {
                                CommonFunc.ErrLogWrite(err);
                            }
                            // Runs after the dialog closes, even when building or showing it
                            // threw, because the catch above absorbs the error.
                            AlartFormShown--;
                        }));
					}
				}
			}
		}
	}

}
