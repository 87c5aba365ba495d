/*
 * Checks the layout component through its public calls: the automatic start methods, results per
 * sheet, the iteration and finish events, forbidden regions, and the manual calls that place and
 * move pieces, add, remove, glue and turn cuts, and set waste rectangles. Placed, CutAt and Waste
 * read one indexed result into a tuple, so each assertion compares a whole rectangle. WithPieces
 * builds the small piece lists most tests start from. Rectangles are given as two corners (tx, ty,
 * bx, by).
 */
using System;
using System.Runtime.InteropServices;
using NorreTra;
using Xunit;

public class Cut2DXTests {
    static (int, int, int, int) Placed(Cut2DX c, int i, out int input, out int externalId) {
        int tx, ty, bx, by, rotated;
        c.GetUtilizedPiece(i, out tx, out ty, out bx, out by, out rotated, out input, out externalId);
        return (tx, ty, bx, by);
    }

    static (int, int, int, int, int) CutAt(Cut2DX c, int i) {
        int tx, ty, bx, by, thickness;
        c.GetCut(i, out tx, out ty, out bx, out by, out thickness);
        return (tx, ty, bx, by, thickness);
    }

    static (int, int, int, int) Waste(Cut2DX c, int i) {
        int tx, ty, bx, by;
        c.GetWasteRectangle(i, out tx, out ty, out bx, out by);
        return (tx, ty, bx, by);
    }

    static Cut2DX WithPieces(int count) {
        Cut2DX c = new Cut2DX();
        // Piece i is 100*(i+1) long, 50 wide and has external id 10+i, so two pieces give 100 by
        // 50 with id 10 and 200 by 50 with id 11.
        for (int i = 0; i < count; i++) c.SetPiece(i, 100 * (i + 1), 50, 0, 10 + i, 0);
        return c;
    }

    [Fact]
    public void AutomaticLayoutPlacesEverySetPiece() {
        // Each start method runs on a fresh component with the same two pieces, and every one must
        // give the same layout.
        foreach (Action<Cut2DX> start in new Action<Cut2DX>[] { c => c.Start(), c => c.Start2(), c => c.StartGuillotine(), c => c.StartNested(), c => c.Start2Stages() }) {
            Cut2DX c = WithPieces(2);
            int length, width, canRotate, externalId, priority, used, input;
            c.GetPiece(1, out length, out width, out canRotate, out externalId, out priority);
            Assert.Equal((200, 50, 11), (length, width, externalId));
            start(c);
            c.PieceUtilised(1, out used);
            Assert.Equal(1, used);
            // The pieces line up along the first edge: the 100-long one from x 0 to 100, the
            // 200-long one from 100 to 300.
            Assert.Equal((0, 0, 100, 50), Placed(c, 0, out input, out externalId));
            Assert.Equal((100, 0, 300, 50), Placed(c, 1, out input, out externalId));
            Assert.Equal((1, 11), (input, externalId));
        }
    }

    [Fact]
    public void ResultsBySheet() {
        Cut2DX c = new Cut2DX();
        c.SetPiece(0, 100, 50, 0, 10, 0);
        c.SetPiece(2, 70, 40, 0, 12, 0);
        c.Start();
        int sheet, tx, ty, bx, by, rotated, input, externalId;
        // Input index 2 was set and landed on sheet 0, but index 1 was never set and reads as
        // sheet -1.
        c.PieceUtilizedBySheet(2, out sheet);
        Assert.Equal(0, sheet);
        c.PieceUtilizedBySheet(1, out sheet);
        Assert.Equal(-1, sheet);
        // On sheet 0 the second placed piece is input 2, the 70 by 40 piece, placed right after
        // the 100-long one at x 100.
        c.GetUtilizedPieceBySheet(1, 0, out tx, out ty, out bx, out by, out rotated, out input, out externalId);
        Assert.Equal((100, 0, 170, 40, 2, 12), (tx, ty, bx, by, input, externalId));
        // Sheet 1 holds nothing here, so asking for its first piece is an argument error.
        Assert.Throws<ArgumentException>(() => c.GetUtilizedPieceBySheet(0, 1, out tx, out ty, out bx, out by, out rotated, out input, out externalId));
    }

    [Fact]
    public void EventsReportEachPlacedPieceAndTheFinish() {
        Cut2DX c = WithPieces(3);
        ICut2DXEvents_Event events = ComEventBinding.Bind<ICut2DXEvents_Event>(c);
        int iterations = 0, finishes = 0;
        events.add_OnIteration(() => iterations++);
        events.add_OnFinish(() => finishes++);
        c.Start();
        ((IDisposable)events).Dispose();
        // Three pieces give three iterations, one per placed piece, and a single finish.
        Assert.Equal((3, 1), (iterations, finishes));
    }

    [Fact]
    public void StopFromAnIterationHandlerPlacesNoMorePieces() {
        Cut2DX c = WithPieces(3);
        ICut2DXEvents_Event events = ComEventBinding.Bind<ICut2DXEvents_Event>(c);
        int finishes = 0, used;
        // Calling Stop from the first iteration handler ends the run after piece 0, so piece 1
        // stays unused and OnFinish still fires once.
        events.add_OnIteration(() => c.Stop());
        events.add_OnFinish(() => finishes++);
        c.Start();
        ((IDisposable)events).Dispose();
        c.PieceUtilised(0, out used);
        Assert.Equal(1, used);
        c.PieceUtilised(1, out used);
        Assert.Equal(0, used);
        Assert.Equal(1, finishes);
    }

    [Fact]
    public void ForbiddenRegionIsKeptAndAvoided() {
        Cut2DX c = WithPieces(2);
        int tx, ty, bx, by, input, externalId;
        // The region spans x 150 to 180, inside the 100 to 300 span that piece 1 would otherwise
        // take, so piece 1 moves right to start at 180.
        c.SetForbiddenRegion(0, 150, 10, 180, 20);
        c.GetForbiddenRegion(0, out tx, out ty, out bx, out by);
        Assert.Equal((150, 10, 180, 20), (tx, ty, bx, by));
        c.Start();
        Assert.Equal((180, 0, 380, 50), Placed(c, 1, out input, out externalId));
    }

    [Fact]
    public void RegistrationIsRefused() {
        Cut2DX c = new Cut2DX();
        Assert.Throws<COMException>(() => c.RegisterCut2DX2("user", "0000-0000"));
    }

    [Fact]
    public void LayoutLoadedByHandReadsBack() {
        Cut2DX c = new Cut2DX();
        int input, externalId;
        c.ManualArrangeSetCut(0, 0, 300, 1000, 300, 4);
        // This piece came from no SetPiece call, so it reads back input -1 alongside its external
        // id 77.
        c.ManualArrangeSetPiecePosition(0, 0, 0, 400, 300, 1, 77);
        c.ManualArrangeSetWasteRectangle(0, 400, 0, 1000, 300);
        Assert.Equal((0, 300, 1000, 300, 4), CutAt(c, 0));
        Assert.Equal((0, 0, 400, 300), Placed(c, 0, out input, out externalId));
        Assert.Equal((-1, 77), (input, externalId));
        Assert.Equal((400, 0, 1000, 300), Waste(c, 0));
    }

    [Fact]
    public void PiecesPlacedByHand() {
        Cut2DX c = new Cut2DX();
        int allow, removed, waste1, waste2, cut1, cut2, input, externalId;
        c.ManualArrangeSetWasteRectangle(0, 0, 0, 1000, 600);
        // A piece offset 10 from the waste rectangle's corner is refused, and the same piece at
        // the corner (0,0) is accepted.
        c.ManualArrangeGuillotineIsValidPositionForAPiece(10, 0, 400, 300, 0, out allow);
        Assert.Equal(0, allow);
        c.ManualArrangeGuillotineIsValidPositionForAPiece(0, 0, 400, 300, 0, out allow);
        Assert.Equal(1, allow);

        // Placing 400 by 300 in the 1000 by 600 waste consumes waste 0 and makes two cuts. Cut 0
        // runs across the full width at y 300, and cut 1 runs at x 400 down to it. This leaves
        // waste 0 to the right (400..1000 by 0..300) and waste 1 below (0..1000 by 300..600).
        c.ManualArrangeGuillotineAddPiece(0, 0, 400, 300, 0, 0, 7, out removed, out waste1, out waste2, out cut1, out cut2, out allow);
        Assert.Equal((1, 0, 0, 1, 0, 1), (allow, removed, waste1, waste2, cut1, cut2));
        Assert.Equal((0, 300, 1000, 300, 0), CutAt(c, 0));
        Assert.Equal((400, 0, 400, 300, 0), CutAt(c, 1));
        Assert.Equal((400, 0, 1000, 300), Waste(c, 0));
        Assert.Equal((0, 300, 1000, 600), Waste(c, 1));

        // The 300-tall piece fills the 300-tall strip of waste 0, so only one waste is left
        // (700..1000 beside it) and waste2 reads -1.
        c.ManualArrangeGuillotineAddPiece(400, 0, 700, 300, 0, 1, 8, out removed, out waste1, out waste2, out cut1, out cut2, out allow);
        Assert.Equal((1, 0, 1, -1, 2, 3), (allow, removed, waste1, waste2, cut1, cut2));
        Assert.Equal((700, 0, 700, 300, 0), CutAt(c, 2));
        Assert.Equal((400, 300, 700, 300, 0), CutAt(c, 3));
        Assert.Equal((700, 0, 1000, 300), Waste(c, 1));

        // The move to (10,310)-(100,400) is refused and piece 1 stays where it was. Only waste
        // indexes 0 and 1 exist now, so index 2 throws.
        c.ManualArrangeGuillotineMovePiece(1, 10, 310, 100, 400, 0, 0, out allow);
        Assert.Equal(0, allow);
        Assert.Equal((400, 0, 700, 300), Placed(c, 1, out input, out externalId));
        Assert.Throws<ArgumentException>(() => Waste(c, 2));

        // After this accepted move the piece with external id 7 reads back at index 1, so a move
        // can change the order of placed pieces.
        c.ManualArrangeGuillotineMovePiece(0, 0, 300, 200, 400, 0, 0, out allow);
        Assert.Equal(1, allow);
        Assert.Equal((0, 300, 200, 400), Placed(c, 1, out input, out externalId));
        Assert.Equal((-1, 7), (input, externalId));

        // Removing index 0 shifts the moved piece down to index 0, and the area the removed piece
        // held, (400,0)-(700,300), becomes waste 4.
        c.ManualArrangeGuillotineRemovePiece(0);
        Assert.Equal((0, 300, 200, 400), Placed(c, 0, out input, out externalId));
        Assert.Equal((400, 0, 700, 300), Waste(c, 4));

        Cut2DX stages = new Cut2DX();
        stages.ManualArrangeSetWasteRectangle(0, 0, 0, 100, 100);
        // The 50-wide piece spans the whole 100 height, so one cut at x 50 (cut 1) splits off a
        // single waste and waste2 reads -1.
        stages.ManualArrange2StagesAddPiece(0, 0, 50, 100, 0, 9, out removed, out waste1, out waste2, out cut1, out cut2, out allow);
        Assert.Equal((1, 0, 0, -1, 0, 1), (allow, removed, waste1, waste2, cut1, cut2));
        Assert.Equal((50, 0, 50, 100, 0), CutAt(stages, 1));
    }

    [Fact]
    public void CutsEditedByHand() {
        Cut2DX c = new Cut2DX();
        int allow, cut, removed, waste1, waste2, inserted, n1, n2, n3;
        c.ManualArrangeSetWasteRectangle(0, 0, 0, 1000, 600);
        // The third argument 1 gives a vertical cut. At x 1000, on the waste's edge, it is
        // refused; at x 500 it is accepted.
        c.ManualArrangeIsValidAddCut(1000, 300, 1, 10, out allow);
        Assert.Equal(0, allow);
        c.ManualArrangeIsValidAddCut(500, 300, 1, 10, out allow);
        Assert.Equal(1, allow);
        // With thickness 10 the cut reads (500,0)-(500,600), and the waste to its right starts at
        // 510.
        c.ManualArrangeAddCut(500, 300, 1, 10, out allow, out cut, out removed, out waste1, out waste2);
        Assert.Equal((1, 0, 0, 0, 1), (allow, cut, removed, waste1, waste2));
        Assert.Equal((500, 0, 500, 600, 10), CutAt(c, 0));
        Assert.Equal((510, 0, 1000, 600), Waste(c, 1));

        c.ManualArrangeIsValidRemoveCut(0, out allow);
        Assert.Equal(1, allow);
        // Removing the only cut merges both wastes and the 10-wide gap back into the whole 1000 by
        // 600 rectangle.
        c.ManualArrangeRemoveCut(0, out removed, out waste2, out inserted);
        Assert.Equal((0, 1, 0), (removed, waste2, inserted));
        Assert.Equal((0, 0, 1000, 600), Waste(c, 0));

        c.ManualArrangeAddCut(300, 200, 0, 0, out allow, out cut, out removed, out waste1, out waste2);
        // With no pieces placed, the horizontal cut just added is dropped, leaving no cut and one
        // whole waste.
        c.ManualArrangeRemoveUselessCuts();
        Assert.Throws<ArgumentException>(() => CutAt(c, 0));
        Assert.Equal((0, 0, 1000, 600), Waste(c, 0));

        c.ManualArrangeSetCut(0, 0, 100, 400, 100, 5);
        c.ManualArrangeSetCut(1, 400, 100, 1000, 100, 5);
        c.ManualArrangeSetCut(2, 0, 200, 100, 200, 5);
        // Cuts 0 and 1 lie end to end on y 100 with thickness 5, and gluing them leaves one cut at
        // index 1 spanning x 0 to 1000. n2 and n3 read -1.
        c.ManualArrangeGlueCuts(0, 1, -1, out n1, out n2, out n3, out allow);
        Assert.Equal((1, 1, -1, -1), (allow, n1, n2, n3));
        Assert.Equal((0, 100, 1000, 100, 5), CutAt(c, 1));
        // Repeating the same glue is refused, and n1 reads -1.
        c.ManualArrangeGlueCuts(0, 1, -1, out n1, out n2, out n3, out allow);
        Assert.Equal((0, -1), (allow, n1));

        c.ManualArrangeSetCut(2, 100, 200, 300, 200, 5);
        // Switching cut 1 is refused and switching cut 0 is accepted. Afterwards index 1 reads the
        // cut at y 200 from x 0 to 300.
        c.ManualArrangeIsValidSwitchCut(1, out allow);
        Assert.Equal(0, allow);
        c.ManualArrangeIsValidSwitchCut(0, out allow);
        Assert.Equal(1, allow);
        c.ManualArrangeSwitchCut(0, out allow);
        Assert.Equal(1, allow);
        Assert.Equal((0, 200, 300, 200, 5), CutAt(c, 1));

        Cut2DX turn = new Cut2DX();
        turn.ManualArrangeSetWasteRectangle(0, 0, 0, 1000, 600);
        turn.ManualArrangeAddCut(500, 300, 1, 0, out allow, out cut, out removed, out waste1, out waste2);
        // The vertical cut at x 500 cannot turn through point (500,0). Turning it through
        // (300,250) makes it horizontal at y 250 across the full width, and the lower waste then
        // starts at y 250.
        turn.ManualArrangeIsValidSwitchCutOrientation(0, 500, 0, out allow);
        Assert.Equal(0, allow);
        turn.ManualArrangeIsValidSwitchCutOrientation(0, 300, 250, out allow);
        Assert.Equal(1, allow);
        turn.ManualArrangeSwitchCutOrientation(0, 300, 250, out allow);
        Assert.Equal(1, allow);
        Assert.Equal((0, 250, 1000, 250, 0), CutAt(turn, 0));
        Assert.Equal((0, 250, 1000, 600), Waste(turn, 1));
    }

    [Fact]
    public void ReadingAnIndexNeverSetIsAnArgumentError() {
        Cut2DX c = WithPieces(1);
        int length, width, canRotate, externalId, priority;
        // Only index 0 was set, so index 1 is an argument error.
        Assert.Throws<ArgumentException>(() => c.GetPiece(1, out length, out width, out canRotate, out externalId, out priority));
    }
}
