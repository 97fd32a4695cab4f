/// <summary>
/// Neuron node holding success, failure and save-complete callbacks for account screens.
/// </summary>
public class GameUserAccountFacade : DeepThought.Neuron
{
	public delegate void ReturnFunction ();

	private ReturnFunction _screenCallbackSucess;
	private ReturnFunction _screenCallbackFail;
	private OnSaveComplete _saveCompleteCallback;
}
