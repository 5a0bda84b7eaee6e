using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace App.Tests
{
	// Drives the program's forms as a user does: their own controls, and the modal boxes and dialogs they
	// open, which under Mono (a MessageBox too) are modal forms in Application.OpenForms.
	static class Modal
	{
		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		// A method of the program's own, private or protected, as the form or Windows Forms calls it.
		internal static void Call(object target, string name, params object[] args)
		{
			target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		// Its default button (or its OK button), else it is closed once painted, as a person would see it
		// (the print preview draws its pages).
		internal static readonly Action<Form> Ok = f =>
		{
			FieldInfo okButton = f.GetType().GetField("okButton", BindingFlags.NonPublic | BindingFlags.Instance);
			IButtonControl ok = f.AcceptButton ?? (okButton == null ? null : (IButtonControl)okButton.GetValue(f));
			if (ok != null)
				ok.PerformClick();
			else
			{
				foreach (Control control in f.Controls)
					control.Refresh();
				f.Close();
			}
		};

		internal static readonly Action<Form> Close = f => f.Close();

		// Answers the modal forms in turn as they open, with the given answers, then with Ok.
		internal static Timer Answer(params Action<Form>[] answers)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			return Answering(() => queue.Count > 0 ? queue.Dequeue() : Ok);
		}

		// Fills each modal form as it opens, then presses its OK.
		internal static Timer AnswerEach(Action<Form> fill)
		{
			return Answering(() => f => { fill(f); if (f.Visible) Ok(f); });
		}

		// The answer runs outside the timer's tick: a form shown inside a tick would never see the next tick.
		static Timer Answering(Func<Action<Form>> next)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			bool posted = false;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (top != null && !posted)
				{
					posted = true;
					Action<Form> answer = next();
					top.BeginInvoke((MethodInvoker)delegate { posted = false; answer(top); });
				}
			};
			timer.Start();
			return timer;
		}
	}
}
