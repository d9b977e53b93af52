// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace FenrotiaServer
{
    /// <summary>
    /// Mono 的 net.tcp 监听（TcpChannelListener）接受连接时的两处毛病，会让一个已接受的连接没人处理，
    /// 客户端停在打开通道上（读不到前导的应答）：
    /// 一、新连接的远端地址与它记着的某个旧通道相同时（端口被重用），它把新连接当作旧会话的、直接丢下；
    ///     每次调用一个会话的客户端用不到这种复用，这里把它记旧通道的集合换成不保存内容的集合。
    /// 二、连接恰好在它“查看已接受的连接队列”与“登记等待”之间到达时，等待不会被唤醒；这里每隔一会儿查看，
    ///     队列里有连接而它在等待时唤醒它。
    /// 不是 Mono 的监听（没有这些字段）时什么也不做。
    /// </summary>
    public static class AcceptWatch
    {
        /// <summary>
        /// 不保存加入内容的通道集合
        /// </summary>
        private class NoChannels<T> : SynchronizedCollection<T>
        {
            /// <summary>
            /// Add and Insert store nothing here, unlike SynchronizedCollection, whose InsertItem
            /// puts the item into its list under its lock. Count stays 0 and Contains finds
            /// nothing, so no earlier channel is ever matched.
            /// </summary>
            protected override void InsertItem(int index, T item)
            {
            }
        }

        public static void Start(ServiceHost host)
        {
            foreach (ChannelDispatcherBase dispatcher in host.ChannelDispatchers)
            {
                object listener = dispatcher.Listener;
                // 监听可能包在事务监听（TransactionChannelListener）里
                FieldInfo innerField = listener.GetType().GetField("inner_listener", BindingFlags.NonPublic | BindingFlags.Instance);
                if (innerField != null)
                {
                    listener = innerField.GetValue(listener);
                }
                FieldInfo channelsField = listener.GetType().GetField("accepted_channels", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo handlesField = listener.GetType().GetField("accept_handles", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo clientsField = listener.GetType().GetField("accepted_clients", BindingFlags.NonPublic | BindingFlags.Instance);
                if (channelsField == null || handlesField == null || clientsField == null)
                {
                    continue;
                }
                channelsField.SetValue(listener, Activator.CreateInstance(typeof(NoChannels<>).MakeGenericType(channelsField.FieldType.GetGenericArguments())));
                IList<ManualResetEvent> waits = (IList<ManualResetEvent>)handlesField.GetValue(listener);
                ICollection accepted = (ICollection)clientsField.GetValue(listener);
                new Thread(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(200);
                        try
                        {
                            if (accepted.Count > 0 && waits.Count > 0)
                            {
                                waits[0].Set();
                            }
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // 等待恰好在查看时结束
                        }
                    }
                }) { IsBackground = true, Name = "AcceptWatch" }.Start();
            }
        }
    }
}
