// Part of the stand-in for the DocX library: see DocX.cs.
using System.Collections.Generic;
using System.Linq;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// A table with single-line borders, made by DocX.AddTable.
    /// </summary>
    public class Table
    {
        internal readonly W.Table element;
        private readonly W.TableProperties properties;
        private readonly int columnCount;

        internal Table(int rowCount, int columnCount)
        {
            this.columnCount = columnCount;
            properties = new W.TableProperties(new W.TableBorders(
                Line<W.TopBorder>(), Line<W.LeftBorder>(), Line<W.BottomBorder>(), Line<W.RightBorder>(),
                Line<W.InsideHorizontalBorder>(), Line<W.InsideVerticalBorder>()));
            element = new W.Table(properties, new W.TableGrid(Enumerable.Range(0, columnCount).Select(c => new W.GridColumn())));
            Rows = new List<Row>();

            for (int r = 0; r < rowCount; r++)
            {
                InsertRow();
            }
        }

        public List<Row> Rows { get; private set; }

        /// <summary>
        /// This stub has only a setter, unlike DocX, whose Table.Alignment can also be read.
        /// </summary>
        public Alignment Alignment
        {
            set
            {
                properties.TableJustification = new W.TableJustification
                {
                    Val = value == Alignment.center ? W.TableRowAlignmentValues.Center : W.TableRowAlignmentValues.Left
                };
            }
        }

        /// <summary>
        /// Contents: the columns take the width of their text.
        /// </summary>
        public AutoFit AutoFit
        {
            set
            {
                properties.TableWidth = new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" };
                properties.TableLayout = new W.TableLayout { Type = W.TableLayoutValues.Autofit };
            }
        }

        /// <summary>
        /// Adds an empty row at the end of the table.
        /// </summary>
        public Row InsertRow()
        {
            Row row = new Row(columnCount);
            element.AppendChild(row.element);
            Rows.Add(row);
            return row;
        }

        private static T Line<T>() where T : W.BorderType, new()
        {
            return new T { Val = W.BorderValues.Single, Size = 4 };
        }
    }

    public class Row
    {
        internal readonly W.TableRow element = new W.TableRow();

        internal Row(int columnCount)
        {
            Cells = new List<Cell>();
            for (int c = 0; c < columnCount; c++)
            {
                Cell cell = new Cell();
                element.AppendChild(cell.element);
                Cells.Add(cell);
            }
        }

        public List<Cell> Cells { get; private set; }
    }

    public class Cell
    {
        internal readonly W.TableCell element = new W.TableCell(new W.Paragraph());

        public List<Paragraph> Paragraphs
        {
            get { return element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }
    }
}
