/*
 * A WPF button that stores the two indices given to its constructor and a flag state, which
 * ChangeFlag toggles and SaveFlag exports as text for saving.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication3
{
    public class MyButton : Button
    {
        private int i, j;
        private bool isFlag;
        public int iGet
        {
            get { return i; }
        }
        public int jGet
        {
            get { return j; }
        }
        public bool IsFlag
        {
            get { return isFlag; }
            set { isFlag = value; }
        }
        MineSweeper m = new MineSweeper(16, 30);//暂时用来装载扫雷程序中的静态方法
        /// <summary>
        /// The indices are fixed at construction and exposed only through read-only properties, and
        /// every new button starts unflagged.
        /// </summary>
        public MyButton(int i, int j)
            : base()
        {
            this.i = i;
            this.j = j;
            isFlag = false;
        }
        /// <summary>
        /// 插旗函数，调用此函数实现：插旗操作！
        /// </summary>
        public void ChangeFlag()
        {
            // Each call inverts the state, so two calls restore the original.
            isFlag = !isFlag;
        }
        /// <summary>
        /// 这个属性是用来提供读取存档时读取是否有旗的bool值，
        /// 读取到“true”表示有旗，“false”表示没有旗。
        /// </summary>
        public string SaveFlag
        {
            get
            {
                // Produces lowercase text, unlike bool.ToString, which gives "True" or "False".
                if (isFlag)
                    return "true";
                else
                    return "false";
            }
        }
    }
}
