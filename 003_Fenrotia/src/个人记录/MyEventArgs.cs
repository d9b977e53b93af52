/*
 * Event data carrying one boolean that the constructor sets and handlers can change.
 */
using System;

namespace Fenrotia.个人记录
{
    public class MyEventArgs : EventArgs
    {
        public bool par { get; set; }
        //构造函数
        public MyEventArgs(bool par)
        {
            this.par = par;
        }
    }
}
