/*
 * Adds a totals band to a DataGridView: a Panel docked to the grid's bottom edge is painted with
 * the sum of each column named in SummaryColumns, placed under that column's on-screen position.
 * No totals are stored; each paint recomputes them through GetSummary, and the overridden row,
 * cell and scroll events only invalidate the panel so the next paint picks up the change. The
 * panel's height comes from the row template height plus SummaryRowSpace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 带合计行的表格: SummaryColumns 所列各列的合计显示在表格底部
    /// </summary>
    public class GridViewSummary : DataGridView
    {
        private readonly Panel summaryRow = new Panel();
        private bool summaryRowVisible;
        private int summaryRowSpace;

        public GridViewSummary()
        {
            SummaryColumns = new string[0];
            SummaryRowBackColor = SystemColors.Info;
            SumRowHeaderText = "";
            summaryRow.Dock = DockStyle.Bottom;
            summaryRow.Visible = false;
            summaryRow.Paint += summaryRow_Paint;
            this.Controls.Add(summaryRow);
        }

        public string[] SummaryColumns { get; set; }
        public Color SummaryRowBackColor { get; set; }
        public string SumRowHeaderText { get; set; }
        public bool SumRowHeaderTextBold { get; set; }
        public bool DisplaySumRowHeader { get; set; }

        public bool SummaryRowVisible
        {
            get { return summaryRowVisible; }
            set { summaryRowVisible = value; summaryRow.Visible = value; }
        }

        /// <summary>
        /// 合计行与表格之间的间距
        /// </summary>
        public int SummaryRowSpace
        {
            get { return summaryRowSpace; }
            set { summaryRowSpace = value; summaryRow.Padding = new Padding(0, value, 0, 0); }
        }

        /// <summary>
        /// 某列的合计
        /// </summary>
        private decimal GetSummary(string columnName)
        {
            decimal sum = 0;
            foreach (DataGridViewRow row in this.Rows)
            {
                decimal d;
                // Skips the new-row placeholder, empty cells and any value that does not parse as
                // decimal in the current culture, so text cells add nothing instead of throwing.
                if (!row.IsNewRow && row.Cells[columnName].Value != null && decimal.TryParse(row.Cells[columnName].Value.ToString(), out d))
                {
                    sum += d;
                }
            }
            return sum;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // For example a 22-pixel template row and SummaryRowSpace 4 give a 26-pixel panel
            // whose painted band starts 4 pixels down.
            summaryRow.Height = this.RowTemplate.Height + summaryRowSpace;
            base.OnLayout(e);
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            summaryRow.Invalidate();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            summaryRow.Invalidate();
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            summaryRow.Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            // Horizontal scrolling moves the columns, so the totals are redrawn to stay under
            // them.
            summaryRow.Invalidate();
        }

        private void summaryRow_Paint(object sender, PaintEventArgs e)
        {
            Rectangle area = new Rectangle(0, summaryRowSpace, summaryRow.Width, summaryRow.Height - summaryRowSpace);
            using (Brush back = new SolidBrush(SummaryRowBackColor))
            {
                e.Graphics.FillRectangle(back, area);
            }
            if (DisplaySumRowHeader && this.RowHeadersVisible)
            {
                using (Font font = new Font(this.Font, SumRowHeaderTextBold ? FontStyle.Bold : FontStyle.Regular))
                {
                    TextRenderer.DrawText(e.Graphics, SumRowHeaderText, font, new Rectangle(0, area.Y, this.RowHeadersWidth, area.Height), this.ForeColor);
                }
            }
            foreach (string name in SummaryColumns)
            {
                // A listed column that is missing or hidden is skipped rather than throwing.
                if (!this.Columns.Contains(name) || !this.Columns[name].Visible)
                {
                    continue;
                }
                Rectangle cell = this.GetColumnDisplayRectangle(this.Columns[name].Index, false);
                // With cutOverflow false a partly visible column keeps its full width, while a
                // column scrolled wholly out of view gives an empty rectangle, so its total is not
                // drawn.
                if (cell.Width > 0)
                {
                    TextRenderer.DrawText(e.Graphics, GetSummary(name).ToString(), this.Font, new Rectangle(cell.X, area.Y, cell.Width, area.Height), this.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
