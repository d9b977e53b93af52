// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.IO;
using AlviLio;

namespace FenrotiaServer
{
    // 尚未实现的被调用操作（开发中的临时文件）：实现一个操作时把它从这里删去，全部实现后删除本文件。
    public partial class FenrotiaService
    {
        // issue 5
        // issue 6
        // issue 7
        // issue 8
        // issue 9
        // issue 10
        // issue 11
        // issue 12
    }
}
