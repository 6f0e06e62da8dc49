/*
 * Boss is a synchronizer Object whose constructor and five methods all have empty bodies, so the
 * owner is ignored and update, send, receive, dead and clear do nothing.
 */
using System;
using PO.Logic;

namespace PO.Network.Synchronizer
{
    public sealed class Boss : Object
    {
        public Boss(UnitRef owner)
        {
        }
        
        public void update(float elapsed_time)
        {
        }

        public void send(DataType data_type, params object[] args)
        {
        }
        
        public void receive(DataType data_type, params object[] args)
        {
        }
        
        public void dead()
        {
        }

        public void clear()
        {
        }
    }
}
