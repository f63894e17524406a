using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrapeCity.Win.ElTabelle;
using SK0501;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SK0501.Tests
{
    // 売上入力画面を開き、利用者のようにセルへ入力してキーで離れる。出たメッセージは閉じて Messages に残す
    public sealed class Screen : IDisposable
    {
        public readonly frmSK0501 Form = new frmSK0501();
        public readonly List<string> Messages = new List<string>();
        private readonly Timer mtmr = new Timer { Interval = 50 };

        public Screen()
        {
            Form.Show();
            Form.txtTenpo.Text = "1";
            Form.txtTanto.Text = "10";
            Form.txt客層.Text = "3";
            mtmr.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    Messages.Add(string.Join("|", frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(frm))));
                    frm.Close();
                }
            };
            mtmr.Start();
        }

        public MultiRowSheet Grid => Form.mrsMEISAI;

        public string this[int row, string key] => Grid[row, key].Text;

        // セルへ移り、text を入力して key で離れる。離れられれば True
        public bool Type(int row, string key, string text, Keys key離 = Keys.Tab)
        {
            Grid.CurrentCell = Grid[key, row];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
            DataGridViewCell cell = Grid.CurrentCell;
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Grid, new object[] { new KeyEventArgs(key離) });
            Application.DoEvents();
            return Grid.CurrentCell != cell;
        }

        public void Dispose()
        {
            mtmr.Dispose();
            Form.Dispose();
        }
    }
}
