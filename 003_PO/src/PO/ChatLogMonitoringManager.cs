/*
 * Sends one chat message to a remote HTTP endpoint as a form POST, run as a coroutine so the
 * caller does not wait. SendChatLog only starts SendChatRequest, which stamps the request with the
 * current Unix time and signs it with an MD5 hex digest built by CreateMD5. The response body is
 * not read, and a failed request is only written to the log.
 */
namespace PO
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using UnityEngine;
    using UnityEngine.Networking;

    public class ChatLogMonitoringManager : SingletonMB<ChatLogMonitoringManager>
    {
        private readonly string serverUrl = "http://chat.api.example/api/index.php?m=index&a=submitChat";
        private readonly string appId = "YOUR_APP_ID";
        private readonly string serverKey = "YOUR_SERVER_KEY";
        private const int os = 1; // in Chat, android === 1

        // 채팅 로그를 전송합니다
        public void SendChatLog(string userId, string serverId, string roleName, string roleId, string ip, string channel, string chatUserId, string chatRoleName, string chatRoleId, string content)
        {
            StartCoroutine(SendChatRequest(userId, serverId, roleName, roleId, ip, channel, chatUserId, chatRoleName, chatRoleId, content));
        }

        private System.Collections.IEnumerator SendChatRequest(string userId, string serverId, string roleName, string roleId, string ip, string channel, string chatUserId, string chatRoleName, string chatRoleId, string content)
        {
            int time = GetTimestamp();
            // The signature covers only userId, serverId, roleId, the time and serverKey, joined
            // in that order with no separator; the time is appended as its decimal text, so the
            // receiver must rebuild the same string to match.
            string sign = CreateMD5(userId + serverId + roleId + time + serverKey);

            WWWForm form = new WWWForm();
            form.AddField("appId", appId);
            form.AddField("userId", userId);
            form.AddField("serverId", serverId);
            form.AddField("roleName", roleName);
            form.AddField("roleId", roleId);
            form.AddField("ip", ip);
            form.AddField("channel", channel);
            form.AddField("os", os);
            form.AddField("time", time);
            // chatTime gets the same value as time, the moment of sending, not a time carried in
            // from the caller.
            form.AddField("chatTime", time);
            form.AddField("chatUserId", chatUserId);
            form.AddField("chatRoleName", chatRoleName);
            form.AddField("chatRoleId", chatRoleId);
            form.AddField("content", content);
            form.AddField("sign", sign);

            using (UnityWebRequest www = UnityWebRequest.Post(serverUrl, form))
            {
                // Yielding suspends the coroutine until the request finishes; the using block then
                // disposes the request whether it failed or not.
                yield return www.SendWebRequest();

                // There is no retry: a network or HTTP error is logged once, and the chat log
                // entry is dropped.
                if (www.isNetworkError || www.isHttpError)
                {
                    Logger.error("채팅 로그 Post 에러 : {0}", www.error);
                }
            }
        }

        // MD5 해시값 생성 메서드
        private string CreateMD5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Encoding.ASCII turns any non-ASCII character into '?', so the hash covers that
                // replaced text.
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, so the 16-byte MD5 hash
                    // becomes a 32-character string.
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        // 타임스탬프 생성 메서드 (1970년 기준 Unix 타임스탬프)
        private int GetTimestamp()
        {
            // The cast to int drops the fractional seconds, so 1.9 seconds after a whole second
            // still yields that whole second.
            return (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
        }
    }
}
