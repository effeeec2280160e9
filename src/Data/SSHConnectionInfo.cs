/*
 * Holds the settings for one SSH connection: host, port, user, password, key file path and a list
 * of port-forwarding entries. It also turns those entries into SSH.NET ForwardedPort objects.
 * SSHConnectionInfo and SSHForwardedPortData both serialize through ISerializable under string
 * keys, so SSHConnectionInfoItem can store and reload a whole connection, including its forwarding
 * list, through its base class's Load and Save. AddForward and RemoveForward raise the added and
 * removed events, and SetForward and ClearForward are built on them, so every change they make is
 * reported. ForwardedPortComparer matches SSH.NET ports by their host and port values instead of
 * by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Common.Data;
using Renci.SshNet;

namespace App.Data
{
    namespace SSH
    {
        /// <summary>
        /// Fields are protected and written by name in GetObjectData. The events are not written,
        /// so an instance rebuilt from storage starts with no subscribers.
        /// </summary>
        [Serializable()]
        public class SSHConnectionInfo : ISerializable
        {
            public SSHConnectionInfo() { }

            public string Host
            {
                set { m_host = value; }
                get { return m_host; }
            }
            public int Port
            {
                set { m_port = value; }
                get { return m_port; }
            }
            public string User
            {
                set { m_user = value; }
                get { return m_user; }
            }
            public string Password
            {
                set { m_password = value; }
                get { return m_password; }
            }
            public string KeyFilePath
            {
                set { m_keyfile = value; }
                get { return m_keyfile; }
            }

            /// <summary>
            /// Raised after the list changes and carry the entry that was added or removed.
            /// AddForward raises nothing for a duplicate, and RemoveForward raises nothing for an
            /// entry that is not present.
            /// </summary>
            public event Action<SSHForwardedPortData> ForwardedPortAdded;
            public event Action<SSHForwardedPortData> ForwardedPortRemoved;

            protected string m_host = string.Empty;
            /// <summary>
            /// A new instance that is not deserialized starts on 22, the standard SSH port.
            /// </summary>
            protected int m_port = 22;
            protected string m_user = string.Empty;
            protected string m_password = string.Empty;
            protected string m_keyfile = string.Empty;
            /// <summary>
            /// Entries compare by value through SSHForwardedPortData.Equals, so Contains and Remove
            /// match an equal entry, not only the same object.
            /// </summary>
            protected List<SSHForwardedPortData> m_forwardlist = new List<SSHForwardedPortData>();

            /// <summary>
            /// シリアライズからの構築コンストラクタ。
            /// </summary>
            public SSHConnectionInfo(SerializationInfo info, StreamingContext context)
            {
                // Each key must match the one written in GetObjectData. If either side is renamed,
                // GetValue cannot find the entry in data stored under the old name.
                m_host = (string)info.GetValue("m_host", typeof(string));
                m_port = (int)info.GetValue("m_port", typeof(int));
                m_user = (string)info.GetValue("m_user", typeof(string));
                m_password = (string)info.GetValue("m_password", typeof(string));
                m_keyfile = (string)info.GetValue("m_keyfile", typeof(string));
                m_forwardlist = (List<SSHForwardedPortData>)info.GetValue("m_forwardlist", typeof(List<SSHForwardedPortData>));
            }

            /// <summary>
            /// シリアライズ用データ取得処理。
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("m_host", m_host);
                info.AddValue("m_port", m_port);
                info.AddValue("m_user", m_user);
                info.AddValue("m_password", m_password);
                info.AddValue("m_keyfile", m_keyfile);
                info.AddValue("m_forwardlist", m_forwardlist);
            }

            /// <summary>
            /// ポートフォワーディング情報を追加する。
            /// </summary>
            public void AddForward(SSHForwardedPortData forward)
            {
                // Duplicates are skipped by value equality, and the added event fires only for an
                // entry that was added.
                if (!m_forwardlist.Contains(forward))
                {
                    m_forwardlist.Add(forward);

                    //ポートフォワード情報が追加された。
                    ForwardedPortAdded?.Invoke(forward);
                }
            }

            /// <summary>
            /// ポートフォワーディング情報を設定する。
            /// </summary>
            public void SetForward(SSHForwardedPortData forward)
            {
                // Clearing first raises ForwardedPortRemoved once per old entry, then
                // ForwardedPortAdded once, and leaves only this entry in the list.
                ClearForward();
                AddForward(forward);
            }

            /// <summary>
            /// ポートフォワーディング情報を取得する。
            /// </summary>
            public SSHForwardedPortData GetForward(int index)
            {
                // An index at or past the end yields null instead of an exception. For example,
                // index 2 on a two-entry list returns null.
                if (m_forwardlist.Count <= index) { return null; }
                return m_forwardlist[index];
            }

            /// <summary>
            /// ポートフォワーディング情報を削除する。
            /// </summary>
            public void RemoveForward(SSHForwardedPortData forward)
            {
                // The Contains check keeps ForwardedPortRemoved from firing for an entry the list
                // does not hold. The match is by value.
                if (!m_forwardlist.Contains(forward))
                {
                    return;
                }

                m_forwardlist.Remove(forward);

                //ポートフォワード情報が削除された。
                ForwardedPortRemoved?.Invoke(forward);
            }

            public void ClearForward()
            {
                // Iterates a copy because RemoveForward removes from m_forwardlist, and
                // List.ForEach over the list being changed would throw. Each entry still raises
                // ForwardedPortRemoved.
                var forwards = new List<SSHForwardedPortData>(m_forwardlist);

                forwards.ForEach((port) =>
                {
                    this.RemoveForward(port);
                });
            }

            public List<SSHForwardedPortData> GetForwardList()
            {
                // Returns a shallow copy, so callers can drop or reorder items without touching
                // m_forwardlist. The entries themselves are shared, so setting a field on one
                // changes the stored entry without raising an event.
                var result = new List<SSHForwardedPortData>(m_forwardlist);

                return result;
            }

            /// <summary>
            /// ポートフォワーディング情報の転送要求情報を取得する。
            /// </summary>
            public List<ForwardedPort> GetForwardedPortList()
            {
                // Builds new SSH.NET port objects on every call, one per entry in list order. Two
                // calls therefore give distinct objects that only ForwardedPortComparer treats as
                // equal.
                return m_forwardlist.ConvertAll((sshdata) => { return GetForwardedPort(sshdata); });
            }
            /// <summary>
            /// ポートフォワーディング情報の転送要求情報を取得する。
            /// </summary>
            public ForwardedPort GetForwardedPort(int index)
            {
                // Follows the same rule as GetForward: an index at or past the end returns null
                // instead of building a port.
                if (m_forwardlist.Count <= index) { return null; }
                return GetForwardedPort(m_forwardlist[index]);
            }
            public static ForwardedPort GetForwardedPort(SSHForwardedPortData sshforwarded)
            {
                // SourceHost and SourcePort become the SSH.NET bound endpoint, and SendHost and
                // SendPort the destination. Both ForwardedPortLocal and ForwardedPortRemote take
                // bound host, bound port, host and port in that order. Any type other than Local
                // produces a remote forward.
                if (sshforwarded.Type == SSHForwardedPortData.ForwardTypeEnum.Local)
                {
                    return new ForwardedPortLocal(sshforwarded.SourceHost, sshforwarded.SourcePort, sshforwarded.SendHost, sshforwarded.SendPort);
                }
                else
                {
                    return new ForwardedPortRemote(sshforwarded.SourceHost, sshforwarded.SourcePort, sshforwarded.SendHost, sshforwarded.SendPort);
                }
            }
        }

        /// <summary>
        /// Compares SSH.NET ForwardedPort objects by value. Two ports are equal when they have the
        /// same concrete type and equal Host, Port, BoundHost and BoundPort.
        /// </summary>
        public class ForwardedPortComparer : EqualityComparer<ForwardedPort>
        {
            public override bool Equals(ForwardedPort x, ForwardedPort y)
            {
                if (x == null && y == null)
                {
                    return true;
                }
                if (x == null || y == null)
                {
                    return false;
                }
                // Comparing exact runtime types first means a Local port never equals a Remote
                // port with the same endpoints, and a subclass never equals its base type.
                if (x.GetType() != y.GetType())
                {
                    return false;
                }
                if (x is ForwardedPortLocal && y is ForwardedPortLocal)
                {
                    ForwardedPortLocal fplx = (x as ForwardedPortLocal);
                    ForwardedPortLocal fply = (y as ForwardedPortLocal);
                    if (fplx.Host != fply.Host) { return false; }
                    if (fplx.Port != fply.Port) { return false; }
                    if (fplx.BoundHost != fply.BoundHost) { return false; }
                    if (fplx.BoundPort != fply.BoundPort) { return false; }

                    return true;
                }
                if (x is ForwardedPortRemote && y is ForwardedPortRemote)
                {
                    ForwardedPortRemote fprx = (x as ForwardedPortRemote);
                    ForwardedPortRemote fpry = (y as ForwardedPortRemote);
                    if (fprx.Host != fpry.Host) { return false; }
                    if (fprx.Port != fpry.Port) { return false; }
                    if (fprx.BoundHost != fpry.BoundHost) { return false; }
                    if (fprx.BoundPort != fpry.BoundPort) { return false; }

                    return true;
                }

                // Any other ForwardedPort type is reported unequal here.
                return false;
            }

            public override int GetHashCode(ForwardedPort obj)
            {
                if (obj == null) { throw new ArgumentNullException("obj"); }

                if(obj is ForwardedPortLocal)
                {
                    ForwardedPortLocal fpl = (obj as ForwardedPortLocal);
                    // XOR combines the same four fields Equals checks, so equal ports get equal
                    // hash codes. The combination ignores type, so a Local and a Remote port with
                    // the same values hash alike while Equals still tells them apart.
                    return fpl.Host.GetHashCode() ^ fpl.Port.GetHashCode() ^ fpl.BoundHost.GetHashCode() ^ fpl.BoundPort.GetHashCode();
                }
                if(obj is ForwardedPortRemote)
                {
                    ForwardedPortRemote fpr = (obj as ForwardedPortRemote);
                    return fpr.Host.GetHashCode() ^ fpr.Port.GetHashCode() ^ fpr.BoundHost.GetHashCode() ^ fpr.BoundPort.GetHashCode();
                }

                // Other port types fall back to the object's own GetHashCode.
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Persists one SSHConnectionInfo through the base class's Load and Save under FileName,
        /// which defaults to sshinfo.dat.
        /// </summary>
        public class SSHConnectionInfoItem : NonvolatileCryptDataItem
        {
            protected SSHConnectionInfo m_info;
            protected string m_filename = "sshinfo.dat";

            public override string FileName
            {
                set { m_filename = value; }
                get { return m_filename; }
            }

            public SSHConnectionInfo Info
            {
                set { m_info = value; }
                get { return m_info; }
            }

            public SSHConnectionInfoItem()
            {
            }

            /// <summary>
            /// 外部データから再生する。
            /// </summary>
            public override bool Recycle()
            {
                // When loading yields null or another type, Info is replaced with a fresh default
                // instance and false is returned. Either way, Info is non-null after this call.
                var info = this.Load() as SSHConnectionInfo;
                if (info != null)
                {
                    m_info = info;
                    return true;
                }
                else
                {
                    m_info = new SSHConnectionInfo();
                    return false;
                }
            }
            /// <summary>
            /// 外部データに記録する。
            /// </summary>
            public override bool Freeze()
            {
                // Saves whatever Info currently holds. m_info starts as null until Recycle or the
                // Info setter assigns it.
                return this.Save(m_info);
            }
        }

        /// <summary>
        /// Describes one forwarding rule. It is serialized by named keys and compared by value
        /// across all five fields, which lets SSHConnectionInfo detect duplicate entries.
        /// </summary>
        [Serializable()]
        public class SSHForwardedPortData : ISerializable, IEquatable<SSHForwardedPortData>
        {
            public enum ForwardTypeEnum
            {
                Local,
                Remote,
            }

            /// <summary>
            /// Not initialized, so a new entry is Local, the first enum member.
            /// </summary>
            protected ForwardTypeEnum m_forwardtype;
            protected string m_sourcehost = "localhost";
            protected uint m_sourceport = 13306;
            protected string m_sendhost = "localhost";
            protected uint m_sendport = 3306;

            public string SourceHost
            {
                set { m_sourcehost = value; }
                get { return m_sourcehost; }
            }
            public uint SourcePort
            {
                set { m_sourceport = value; }
                get { return m_sourceport; }
            }
            public string SendHost
            {
                set { m_sendhost = value; }
                get { return m_sendhost; }
            }
            public uint SendPort
            {
                set { m_sendport = value; }
                get { return m_sendport; }
            }

            public ForwardTypeEnum Type
            {
                set { m_forwardtype = value; }
                get { return m_forwardtype; }
            }

            public SSHForwardedPortData() { }
            public SSHForwardedPortData(string sourcehost, uint sourceport, string sendhost, uint sendport, ForwardTypeEnum forwardtype)
            {
                m_sourcehost = sourcehost; m_sourceport = sourceport;
                m_sendhost = sendhost; m_sendport = sendport;

                m_forwardtype = forwardtype;
            }

            /// <summary>
            /// シリアライズからの構築コンストラクタ。
            /// </summary>
            public SSHForwardedPortData(SerializationInfo info, StreamingContext context)
            {
                // Keys mirror those written in GetObjectData one for one, including the forwarding
                // type stored as ForwardTypeEnum.
                m_sourcehost = (string)info.GetValue("m_sourcehost", typeof(string));
                m_sourceport = (uint)info.GetValue("m_sourceport", typeof(uint));
                m_sendhost = (string)info.GetValue("m_sendhost", typeof(string));
                m_sendport = (uint)info.GetValue("m_sendport", typeof(uint));

                m_forwardtype = (ForwardTypeEnum)info.GetValue("m_forwardtype", typeof(ForwardTypeEnum));
            }

            /// <summary>
            /// シリアライズ用データ取得処理。
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("m_sourcehost", m_sourcehost);
                info.AddValue("m_sourceport", m_sourceport);
                info.AddValue("m_sendhost", m_sendhost);
                info.AddValue("m_sendport", m_sendport);

                info.AddValue("m_forwardtype", m_forwardtype);
            }

            /// <summary>
            /// 一致判定処理。
            /// </summary>
            public bool Equals(SSHForwardedPortData other)
            {
                // Checks the same five fields that GetHashCode combines, so entries that compare
                // equal also hash alike.
                if(m_sourcehost != other.SourceHost) { return false; }
                if(m_sourceport != other.SourcePort) { return false; }
                if(m_sendhost != other.SendHost) { return false; }
                if(m_sendport != other.SendPort) { return false; }
                if(m_forwardtype != other.Type) { return false; }

                return true;
            }
            /// <summary>
            /// 一致判定処理。
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as SSHForwardedPortData;
                // An argument that is null or not an SSHForwardedPortData counts as unequal rather
                // than raising an error.
                if(other == null) { return false; }
                
                return this.Equals(other);
            }
            /// <summary>
            /// 一致判定用ハッシュ取得処理。
            /// </summary>
            public override int GetHashCode()
            {
                return m_sourcehost.GetHashCode() ^ m_sourceport.GetHashCode() ^ m_sendhost.GetHashCode() ^ m_sendport.GetHashCode() ^ m_forwardtype.GetHashCode();
            }
        }

        /// <summary>
        /// A read-only pair of a result text and an error text, both fixed at construction.
        /// </summary>
        public class SSHResultData
        {
            protected string m_result = string.Empty;
            protected string m_error = string.Empty;

            public SSHResultData(string result, string error)
            {
                m_result = result;
                m_error = error;
            }

            public string Result
            {
                get { return m_result; }
            }

            public string Error
            {
                get { return m_error; }
            }
        }
    }
}
