/*
 * Turns the border formatting of a parsed worksheet into model-space line segments and then joins
 * touching segments into longer lines. Provide visits every cell and sends bordered cells, or only
 * the first cell of a merged range, to CalculateCellBorder. That method uses
 * GetValidBorderPositions to keep just the outer edges of a range. The horizontal and vertical
 * lines are then grouped by style and by shared Y or X, sorted, and joined end-to-start. Diagonal
 * lines pass through without joining.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.Revit.DB;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Geometry;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder
{
   public class SheetLinesExtractor : IValueProvider<ESheetInfo, LinesCollection>
   {
      /// <summary>
      /// Unit step along positive X, whatever its name says. Multiplied by a cell's column width,
      /// it moves from the cell's left-top point to its right edge.
      /// </summary>
      XYZ _leftDir = new XYZ(1, 0, 0);
      /// <summary>
      /// Unit step along negative Y. Multiplied by a row height, it moves from a cell's top edge to
      /// its bottom edge, so sheet rows run downward in model space.
      /// </summary>
      XYZ _topDir = new XYZ(0, -1, 0);

      /// <summary>
      /// Any exception during extraction goes to the caller rather than a partial collection.
      /// </summary>
      public LinesCollection Provide(ESheetInfo sheetInfo)
      {
         try
         {
            var result = new LinesCollection();
            for (int i = 0; i < sheetInfo.Data.Count(); i++)
            {
               var row = sheetInfo.Data.ElementAt(i);
               for (int j = 0; j < row.Cells.Count(); j++)
               {
                  var cell = row.Cells.ElementAt(j);
                  // The border test runs before the merge test. A merged range is therefore
                  // processed only when its first cell has a border, even if other cells in the
                  // range have borders.
                  if (!cell.Cell.HasBorder())
                     continue;

                  if (cell.Cell.Merge)
                  {
                     // Only the first cell of a merged range goes on. CalculateCellBorder walks
                     // the whole range from that cell, so the range's edges are produced once and
                     // not once per member.
                     if (!cell.Cell.IsFirstInMergeRange())
                        continue;
                  }

                  var border = CalculateCellBorder(sheetInfo.Data, cell);
                  // Top and bottom lines share one list, and left and right share another, because
                  // joining works by orientation and not by which side a line came from.
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleB))
                  {
                     result.HorizontaLines.AddRange(border?.BstyleB);
                  }
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleT))
                  {
                     result.HorizontaLines.AddRange(border?.BstyleT);
                  }
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleL))
                  {
                     result.VerticalLines.AddRange(border?.BstyleL);
                  }
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleR))
                  {
                     result.VerticalLines.AddRange(border?.BstyleR);
                  }
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleDD))
                  {
                     result.DiagonalDownLines.AddRange(border.BstyleDD);
                  }
                  if (!CollectionUtils.IsNullOrEmptyIList(border?.BstyleDU))
                  {
                     result.DiagonalUpLines.AddRange(border.BstyleDU);
                  }
               }
            }

            // Joining waits until every cell has been visited, because segments from neighbouring
            // cells can only be chained once all of them are collected.
            result = ConnectBorders(result);

            return result;
         }
         catch
         {
            // Passed on: the lines provider's caller reports it.
            throw;
         }
      }

      /// <summary>
      /// Expands the cell into its merged range and finds each member's geometry in the full sheet
      /// data. For every member it adds the straight edges that GetValidBorderPositions allows,
      /// plus any diagonals. If an exception is thrown, the lines added so far are returned.
      /// </summary>
      private CellBorder CalculateCellBorder(IEnumerable<ERow> allRows, ECell cell)
      {
         var result = new CellBorder();

         try
         {
            var mergeInfo = cell.Cell.MergedRangeInfo();
            // A cell that is not merged is wrapped as a one-row, one-cell range, so the same loop
            // applies. GetValidBorderPositions then sees it as first and last in both directions,
            // and every styled side is kept.
            if (CollectionUtils.IsNullOrEmptyIList(mergeInfo))
               mergeInfo = new List<ERow>()
               {
                  new ERow()
                  {
                     Row = cell.ParentRow.Row,
                     Cells = new List<ECell>()
                     {
                        cell
                     }
                  }
               };

            foreach (var row in mergeInfo)
            {
               // Members are matched back to the full data by RowID and Address, because position,
               // width and height are read from the full-data cell. Members not found there add
               // nothing.
               var rowInFullData = allRows.FirstOrDefault(x => x.Row.RowID == row.Row.RowID);
               if (rowInFullData == null)
                  continue;

               foreach (var ctmp in row.Cells)
               {
                  var cellInFullData = rowInFullData.Cells.FirstOrDefault(x => x.Cell.Address == ctmp.Cell.Address);
                  if (cellInFullData == null)
                     continue;

                  var validBorders = GetValidBorderPositions(cellInFullData, mergeInfo);

                  if (validBorders.Bottom)
                  {
                     // Horizontal lines run left to right, which the joining step relies on.
                     // Example: LTP (0,0), row height 0.5, width 2 gives a bottom line from
                     // (0,-0.5) to (2,-0.5).
                     result.BstyleB.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleB(),
                        SP = cellInFullData.LTP + _topDir * cellInFullData.ParentRow.RowHeightIfFt,
                        EP = cellInFullData.LTP + _topDir * cellInFullData.ParentRow.RowHeightIfFt + _leftDir * cellInFullData.ColumnWidthInFt
                     });
                  }

                  if (validBorders.Top)
                  {
                     result.BstyleT.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleT(),
                        SP = cellInFullData.LTP,
                        EP = cellInFullData.LTP + _leftDir * cellInFullData.ColumnWidthInFt
                     });
                  }

                  if (validBorders.Left)
                  {
                     // Vertical lines run from the top point down to the bottom point. This
                     // matches the top-first order that GroupLinesByX produces.
                     result.BstyleL.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleL(),
                        SP = cellInFullData.LTP,
                        EP = cellInFullData.LTP + _topDir * cellInFullData.ParentRow.RowHeightIfFt
                     });
                  }

                  if (validBorders.Right)
                  {
                     result.BstyleR.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleR(),
                        SP = cellInFullData.LTP + _leftDir * cellInFullData.ColumnWidthInFt,
                        EP = cellInFullData.LTP + _leftDir * cellInFullData.ColumnWidthInFt + _topDir * cellInFullData.ParentRow.RowHeightIfFt
                     });
                  }


                  // Diagonals skip the edge filter. Every member of a merged range that has a
                  // diagonal style draws one across its own cell: up from LBP to RTP, down from
                  // LTP to RBP.
                  if (cellInFullData.Cell.BstyleDU() != ExcelBorderStyle.None)
                  {
                     result.BstyleDU.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleDU(),
                        SP = cellInFullData.LBP,
                        EP = cellInFullData.RTP
                     });
                  }

                  if (cellInFullData.Cell.BstyleDD() != ExcelBorderStyle.None)
                  {
                     result.BstyleDD.Add(new BorderLine()
                     {
                        Style = cellInFullData.Cell.BstyleDD(),
                        SP = cellInFullData.LTP,
                        EP = cellInFullData.RBP
                     });
                  }
               }
            }
         }
         catch
         {
         }

         return result;
      }

      /// <summary>
      /// A styled side is kept only where the cell lies on that outer edge of the range. Example:
      /// in a 2x2 merge, the top-left cell keeps only its top and left sides. Sides with no style
      /// stay false. A null or empty mergeInfo leaves every styled side enabled.
      /// </summary>
      private CellBorderAvailablePositions GetValidBorderPositions(ECell c, List<ERow> mergeInfo)
      {
         var result = new CellBorderAvailablePositions();

         var isFontRow = true;
         var isLastRow = true;
         var isFirstCell = true;
         var isLastCell = true;

         if (!CollectionUtils.IsNullOrEmptyIList(mergeInfo))
         {
            // Row position comes from list order, so mergeInfo must list the top row first and the
            // bottom row last.
            isFontRow = mergeInfo[0].Cells.Any(x => x.Cell.Address == c.Cell.Address);
            isLastRow = mergeInfo.LastOrDefault().Cells.Any(x => x.Cell.Address == c.Cell.Address);

            // Left and right come from the first and last entry of each row's Cells, so each row's
            // cells must run left to right.
            isFirstCell = mergeInfo.Any(x => x.Cells.ElementAt(0).Cell.Address == c.Cell.Address);
            isLastCell = mergeInfo.Any(x => x.Cells.LastOrDefault().Cell.Address == c.Cell.Address);
         }

         if (c.Cell.BstyleB() != ExcelBorderStyle.None)
         {
            result.Bottom = isLastRow;
         }
         if (c.Cell.BstyleT() != ExcelBorderStyle.None)
         {
            result.Top = isFontRow;
         }

         if (c.Cell.BstyleL() != ExcelBorderStyle.None)
         {
            result.Left = isFirstCell;
         }
         if (c.Cell.BstyleR() != ExcelBorderStyle.None)
         {
            result.Right = isLastCell;
         }

         return result;
      }

      /// <summary>
      /// Builds a new collection and reuses the diagonal lists as they are. Lines are grouped first
      /// by Style, so lines of different styles never join. They are then grouped by shared X or Y
      /// and handed to the list overload in drawing order.
      /// </summary>
      private LinesCollection ConnectBorders(LinesCollection linesCollection)
      {
         var resulTLines = new LinesCollection();
         resulTLines.DiagonalDownLines = linesCollection.DiagonalDownLines;
         resulTLines.DiagonalUpLines = linesCollection.DiagonalUpLines;

         if (!CollectionUtils.IsNullOrEmptyIList(linesCollection.VerticalLines))
         {
            foreach (var group in linesCollection.VerticalLines.GroupBy(x => x.Style))
            {
               foreach (var newLines in GroupLinesByX(group.ToList()))
               {
                  var items = ConnectBorders(newLines);
                  if (items != null)
                     resulTLines.VerticalLines.AddRange(items);
               }
            }
         }

         if (!CollectionUtils.IsNullOrEmptyIList(linesCollection.HorizontaLines))
         {
            foreach (var group in linesCollection.HorizontaLines.GroupBy(x => x.Style))
            {
               foreach (var newLines in GroupLinesByY(group.ToList()))
               {
                  var items = ConnectBorders(newLines);
                  if (items != null)
                     resulTLines.HorizontaLines.AddRange(items);
               }
            }
         }

         return resulTLines;
      }

      /// <summary>
      /// Walks the sorted lines with a running line. When the running line's end matches the next
      /// line's start within 0.0001, it takes that line's end point. Otherwise the running line is
      /// emitted and the next one starts. Example: (0,0)-(2,0) and (2,0)-(3,0) become (0,0)-(3,0).
      /// A list of zero or one lines is returned as given.
      /// </summary>
      private List<BorderLine> ConnectBorders(List<BorderLine> lines)
      {
         var result = new List<BorderLine>();

         try
         {
            if (lines.Count > 1)
            {
               var tmpLine = lines[0];
               for (int i = 1; i < lines.Count; i++)
               {
                  if (tmpLine.EP.IsTwoPointsEqualByDoubleComparison(lines[i].SP, 0.0001))
                  {
                     tmpLine.EP = lines[i].EP;
                  }
                  else
                  {
                     result.Add(tmpLine);
                     tmpLine = lines[i];
                  }
               }
               result.Add(tmpLine);
            }
            else
               return lines;
         }
         catch
         {
         }

         return result;
      }

      /// <summary>
      /// Buckets lines by SP.X, comparing with IsDoublesEqual against each bucket's first X. Lines
      /// that AreEqual are dropped, because neighbouring cells each draw their shared edge: the
      /// right edge of one cell equals the left edge of the next. Buckets go left to right, and
      /// each bucket is sorted by descending SP.Y.
      /// </summary>
      private List<List<BorderLine>> GroupLinesByX(List<BorderLine> verticalLines)
      {
         var result = new List<List<BorderLine>>();
         var tmpXOrder = new List<Tuple<double, List<BorderLine>>>();

         foreach (var vl in verticalLines)
         {
            var founditem = tmpXOrder.Find(x => vl.SP.X.IsDoublesEqual(x.Item1));
            if (founditem != null)
            {
               if (!founditem.Item2.Any(x => x.AreEqual(vl)))
                  founditem.Item2.Add(vl);
            }
            else
            {
               tmpXOrder.Add(Tuple.Create(vl.SP.X, new List<BorderLine>()
               {
                  vl
               }));
            }
         }

         tmpXOrder = tmpXOrder.OrderBy(x => x.Item1).ToList();

         foreach (var t in tmpXOrder)
         {
            // Top-first order lets each line's end point meet the next line's start when joining.
            result.Add(t.Item2.OrderByDescending(x => x.SP.Y).ToList());
         }

         return result;
      }

      /// <summary>
      /// Mirrors GroupLinesByX for horizontal lines. It buckets by SP.Y and drops duplicates,
      /// orders the buckets from the top row down, and sorts each bucket by ascending SP.X so lines
      /// chain left to right.
      /// </summary>
      private List<List<BorderLine>> GroupLinesByY(List<BorderLine> horizontalLines)
      {
         var result = new List<List<BorderLine>>();

         var tmpYOrder = new List<Tuple<double, List<BorderLine>>>();

         foreach (var hl in horizontalLines)
         {
            var founditem = tmpYOrder.Find(x => hl.SP.Y.IsDoublesEqual(x.Item1));
            if (founditem != null)
            {
               if (!founditem.Item2.Any(x => x.AreEqual(hl)))
                  founditem.Item2.Add(hl);
            }
            else
            {
               tmpYOrder.Add(Tuple.Create(hl.SP.Y, new List<BorderLine>()
               {
                  hl
               }));
            }
         }

         tmpYOrder = tmpYOrder.OrderByDescending(x => x.Item1).ToList();

         foreach (var t in tmpYOrder)
         {
            result.Add(t.Item2.OrderBy(x => x.SP.X).ToList());
         }

         return result;
      }
   }

   /// <summary>
   /// Result of GetValidBorderPositions. A flag is true only when that side has a border style and
   /// lies on the outer edge of the merged range. Flags default to false.
   /// </summary>
   public class CellBorderAvailablePositions
   {
      public bool Bottom { get; set; }
      public bool Top { get; set; }
      public bool Left { get; set; }
      public bool Right { get; set; }
   }
}
