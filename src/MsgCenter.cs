using System.Collections.Generic;

/// <summary>
/// A message by type, with whatever data its sender attaches.
/// </summary>
public class Message {
	public string type;
	public object data;

	public Message(string msgType,object msgData){
		type = msgType;
		data = msgData;
	}
}

public delegate void MsgHandler(Message msg);

/// <summary>
/// Hands each dispatched message to the listeners of its type.
/// </summary>
public class MsgCenter {
	public static MsgCenter instance = new MsgCenter();
	Dictionary<string,List<MsgHandler>> listeners = new Dictionary<string, List<MsgHandler>>();

	public void addListener(string type,MsgHandler handler){
		if(!listeners.ContainsKey(type)){
			listeners[type] = new List<MsgHandler>();
		}
		listeners[type].Add(handler);
	}

	public void dispatch(Message msg){
		if(listeners.ContainsKey(msg.type)){
			foreach(MsgHandler handler in listeners[msg.type].ToArray()){
				handler(msg);
			}
		}
	}
}
