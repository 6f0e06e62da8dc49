/*
 * Counts time between heartbeat checks. While idle, Update adds frame time; once
 * _checkIntervalTimeSec (5) is reached, it resets the count and moves to WaitResponse. In
 * WaitResponse or Invalid, Update returns without counting. Release drops the sender and callback
 * references.
 */
using Nettention.Proud;
using Newtonsoft.Json;
using System;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace PO.Network
{
    public class Network_HeartBeatCheker
    {
        private enum State
        {
            None,
            WaitResponse,
            Invalid,
        }


        private float _elapsedTime;
        private float _checkIntervalTimeSec = 5;
        private IContentsSender _contentsServer;
        private State _currentState;
        private System.Action<int> _callbackResInvalid;

        public Network_HeartBeatCheker(IContentsSender contentsSender, System.Action<int> callbackHeatBeatInvalid)
        {
            _contentsServer = contentsSender;
            _callbackResInvalid = callbackHeatBeatInvalid;
        }

        public void Update(float deltaTime)
        {
            if (_currentState == State.WaitResponse || _currentState == State.Invalid)
                return;

            _elapsedTime += deltaTime;
            if (_elapsedTime < _checkIntervalTimeSec)
                return;

            _currentState = State.WaitResponse;
            _elapsedTime = 0;
        }


        public void Release()
        {
            _contentsServer = null;
            _callbackResInvalid = null;
        }

    }

}
