/*
 * Sets three pieces and a forbidden strip, runs the automatic layout, then prints where each piece
 * landed and on which sheet. OnIteration handlers count while the layout runs, and OnFinish prints
 * that count. It then frees the lower part of the sheet as a waste rectangle, adds a piece there
 * by hand, and prints the two cuts and two waste rectangles that the placement reports.
 */
using System;
using NorreTra;

// Lays out three pieces around a forbidden region, then adds one piece by hand to a waste rectangle.
public static class Program {
    public static void Main() {
        Cut2DX cut = new Cut2DX();
        // On Windows: cut.add_OnIteration(...) on the object itself.
        ICut2DXEvents_Event events = ComEventBinding.Bind<ICut2DXEvents_Event>(cut);
        int iterations = 0;
        events.add_OnIteration(() => iterations++);
        // The lambda captures iterations, so it prints the count reached when OnFinish fires.
        events.add_OnFinish(() => Console.WriteLine("OnFinish after " + iterations + " iterations"));

        cut.SetPiece(0, 300, 200, 0, 101, 0);
        cut.SetPiece(1, 150, 100, 1, 102, 0);
        cut.SetPiece(2, 250, 120, 0, 103, 0);
        // Index 0, with corners (500,0) and (600,50), the same order GetForbiddenRegion reads them
        // back in.
        cut.SetForbiddenRegion(0, 500, 0, 600, 50);
        cut.Start();

        int tx, ty, bx, by, rotated, input, externalId, sheet;
        for (int i = 0; i < 3; i++) {
            // i walks the list of placed pieces; input is the SetPiece index, which
            // PieceUtilizedBySheet expects.
            cut.GetUtilizedPiece(i, out tx, out ty, out bx, out by, out rotated, out input, out externalId);
            cut.PieceUtilizedBySheet(input, out sheet);
            Console.WriteLine("piece " + input + " (id " + externalId + "): (" + tx + "," + ty + ")-(" + bx + "," + by + ") sheet " + sheet);
        }

        // The new waste spans (0,300) to (1000,600), which holds the 400 by 200 piece added next.
        cut.ManualArrangeSetWasteRectangle(0, 0, 300, 1000, 600);
        int removed, waste1, waste2, cut1, cut2, allow;
        cut.ManualArrangeGuillotineAddPiece(0, 300, 400, 500, 0, 0, 104, out removed, out waste1, out waste2, out cut1, out cut2, out allow);
        Console.WriteLine("added by hand: " + allow + ", waste " + removed + " removed");
        foreach (int c in new[] { cut1, cut2 }) {
            int thickness;
            cut.GetCut(c, out tx, out ty, out bx, out by, out thickness);
            Console.WriteLine("cut " + c + ": (" + tx + "," + ty + ")-(" + bx + "," + by + ")");
        }
        foreach (int w in new[] { waste1, waste2 }) {
            cut.GetWasteRectangle(w, out tx, out ty, out bx, out by);
            Console.WriteLine("waste " + w + ": (" + tx + "," + ty + ")-(" + bx + "," + by + ")");
        }
    }
}
