/// <summary>
/// Saves and loads a model's values, with the hi score kept apart so it can outlive a delete.
/// </summary>
public interface IPersister<T>
{
	void SaveHiScore(int hiScore);

	int LoadHiScore(T model);

	void Save(T model);

	T Load(T model);

	void Delete(T model);
}
