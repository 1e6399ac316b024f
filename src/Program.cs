using System;
using System.Windows.Forms;

namespace HeadLine3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            TopBoard board = new TopBoard();
            // Show runs TopBoard_Load, which sizes the board before Update_Board fills it.
            board.Show();
            board.Update_Board();
            Application.Run(board);
        }
    }
}
