/// <summary>
/// Declares six event delegate types, each taking the sender plus one payload object of a different
/// type.
/// </summary>
public delegate void JobEventHandler(object sender, ServerJob e);

public delegate void QueueEventHandler(object sender, TransferStats e);

public delegate void ProgressEventHandler(object sender, TextItem e);

public delegate void ResultEventHandler(object sender, ResultWrapper e);

public delegate void StatusEventHandler(object sender, NamedValue e);

public delegate void MessageEventHandler(object sender, RequestOptions e);
